/*
 * Deletes rows by UI_SYNC and loads workflow instances and model revisions, building each SQL
 * statement as text with QueryFormatUtility.Q literals and running it through App.Instance.Db.
 * DeleteByUiSync pairs the delete with a SyncDeleted record stamped with the current center, user
 * and local time, while the NoSyncDeleted variant only deletes. Loading a workflow has two levels:
 * an instance pulls in its model revision, and the revision pulls in its model, steps and typed
 * variables. A missing parent row at either level raises a translated InputException.
 */
using System;
using TaltaTor.Core.VB;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Business;
using TaltaTor.Core.Business.ModelVariables;
using System.Data.Common;
namespace TaltaTor.Core.Data
{
    public class DataAccess
    {
        /// <summary>
        /// Inserts a SyncDeleted record only when QueryExec reports a positive count, so a delete
        /// that matches nothing leaves no trace. Returns the count from the delete either way.
        /// </summary>
        public static int DeleteByUiSync(Guid UiSync, string TableName)
        {
            int rc = DeleteByUiSyncWithNoSyncDeleted(UiSync, TableName);
            if (rc > 0)
            {
                var o = CreateSyncDeleted(UiSync, TableName);
                o.InsertIntoDb();
            }
            return rc;
        }
        public static int DeleteByUiSyncWithNoSyncDeleted(Guid UiSync, string TableName)
        {
            string sql = null;
            // TableName is concatenated as it stands. The Guid goes through Q, which writes it as
            // a hex blob of its bytes. Guid.Empty becomes NULL, and UI_SYNC=NULL matches no row in
            // SQL, so the delete returns zero.
            sql = "DELETE FROM " + TableName + " WHERE UI_SYNC=" + QueryFormatUtility.Q(UiSync);
            return App.Instance.Db.QueryExec(sql);
        }
        /// <summary>
        /// Builds the record but does not save it. It needs AuthenticatedUser.CurrentCenter and
        /// CurrentUser to be set, because it reads the center and user ids from them.
        /// </summary>
        public static SyncDeleted CreateSyncDeleted(Guid UiSync, string TableName)
        {
            var o = new SyncDeleted();
            o.CdTableName = TableName;
            o.UiSync = UiSync;
            o.IdCenter = App.Instance.AuthenticatedUser.CurrentCenter.IdCenter;
            o.IdUsDelete = App.Instance.AuthenticatedUser.CurrentUser.IdUs;
            o.DtDelete = DateTime.Now;
            return o;
        }
        /// <summary>
        /// Loads the instance row first and throws if it is missing. It then fills ModelRevision,
        /// Steps, Variables and Refs, each selected by the same UI_INSTANCE literal.
        /// </summary>
        public static Instance GetWorkflowInstance(Guid UiInstance)
        {
            string sql = null;
            sql = "SELECT * FROM WFL11_INSTANCES WHERE UI_INSTANCE = " + QueryFormatUtility.Q(UiInstance);
            Instance instance = BObjectList.ObjectFromDb<TaltaTor.Core.Business.Instance>(sql);
            if (instance == null)
            {
                throw new TaltaTor.Core.Base.Exceptions.InputException(App.Instance.Lang.GetTranslation("Unable to find workflow instance {0}", UiInstance));
            }
            // The revision is resolved before the child lists, so a missing revision or model
            // throws before any step, variable or ref query runs.
            instance.ModelRevision = GetWorkflowModelRevision(instance.IdModelRev);

            sql = "SELECT * FROM WFL12_INSTANCES_STEPS WHERE UI_INSTANCE = " + QueryFormatUtility.Q(UiInstance);
            instance.Steps = BObjectList.FromDb<TaltaTor.Core.Business.InstanceStep>(sql);

            sql = "SELECT * FROM WFL14_INSTANCES_VARIABLES WHERE UI_INSTANCE = " + QueryFormatUtility.Q(UiInstance);
            instance.Variables = BObjectList.FromDb<TaltaTor.Core.Business.InstanceVariable>(sql);

            sql = "SELECT * FROM WFL13_INSTANCES_REFS WHERE UI_INSTANCE = " + QueryFormatUtility.Q(UiInstance);
            instance.Refs = BObjectList.FromDb<TaltaTor.Core.Business.InstanceRef>(sql);

            return instance;
        }
        /// <summary>
        /// Resolves the revision, then its parent model, throwing InputException if either row is
        /// missing. Steps and variables are then loaded by ID_MODEL_REV.
        /// </summary>
        public static ModelRevision GetWorkflowModelRevision(long IdModelRev)
        {
            string sql = null;
            sql = "SELECT * FROM WFL02_MODELS_REVISIONS WHERE ID_MODEL_REV = " + QueryFormatUtility.Q(IdModelRev);
            ModelRevision modelRevision = BObjectList.ObjectFromDb<TaltaTor.Core.Business.ModelRevision>(sql);
            if (modelRevision == null)
            {
                throw new TaltaTor.Core.Base.Exceptions.InputException(App.Instance.Lang.GetTranslation("Unable to find model revision {0}", IdModelRev));
            }
            sql = "SELECT * FROM WFL01_MODELS WHERE ID_MODEL = " + QueryFormatUtility.Q(modelRevision.IdModel);
            modelRevision.Model = BObjectList.ObjectFromDb<Model>(sql);
            if (modelRevision.Model == null)
            {
                throw new TaltaTor.Core.Base.Exceptions.InputException(App.Instance.Lang.GetTranslation("Unable to find model {0}", modelRevision.IdModel));
            }
            sql = "SELECT * FROM WFL03_MODELS_STEPS WHERE ID_MODEL_REV = " + QueryFormatUtility.Q(IdModelRev);
            modelRevision.Steps = BObjectList.FromDb<ModelStep>(sql);

            sql = "SELECT * FROM WFL04_MODELS_VARIABLES WHERE ID_MODEL_REV = " + QueryFormatUtility.Q(IdModelRev);
            // For each row, the callback returns the ModelVariable subclass matching the
            // upper-cased CD_INPUT_TYPE. For example, "dtp" gives DateTimeVariable. A null or
            // DBNull code becomes an empty string through RNT and, like any unknown code, falls to
            // the base ModelVariable.
            modelRevision.Variables = BObjectList.FromDb<ModelVariable>(sql, r =>
            {
                Type T = null;
                switch (QueryFormatUtility.RNT(r["CD_INPUT_TYPE"], string.Empty).ToUpper())
                {
                    case "TXT":
                        {
                            T = typeof(TextVariable);
                            break;
                        }
                    case "CATEGORY_LIST":
                        {
                            T = typeof(CategoryDropDownListVariable);
                            break;
                        }
                    case "CATEGORY_RADIO":
                        {
                            T = typeof(CategoryRadioVariable);
                            break;
                        }
                    case "CHK":
                        {
                            T = typeof(CheckVariable);
                            break;
                        }
                    case "CUSTOMER":
                        {
                            T = typeof(CustomerVariable);
                            break;
                        }
                    case "DTP":
                        {
                            T = typeof(DateTimeVariable);
                            break;
                        }
                    case "DDL":
                        {
                            T = typeof(DropDownListVariable);
                            break;
                        }
                    case "GPS":
                        {
                            T = typeof(GPSVariable);
                            break;
                        }
                    case "LABEL":
                        {
                            T = typeof(LabelVariable);
                            break;
                        }
                    case "PHOTO":
                        {
                            T = typeof(PhotoVariable);
                            break;
                        }
                    case "PRODUCT":
                        {
                            T = typeof(ProductVariable);
                            break;
                        }
                    case "RADIO":
                        {
                            T = typeof(RadioVariable);
                            break;
                        }
                    case "REPEATER_FORMULA":
                        {
                            T = typeof(RepeaterFormulaVariable);
                            break;
                        }
                    case "SN":
                        {
                            T = typeof(SerialNumberVariable);
                            break;
                        }
                    case "SIGN":
                        {
                            T = typeof(SignVariable);
                            break;
                        }
                    default:
                        {
                            T = typeof(ModelVariable);
                            break;
                        }
                }

                return T;
            });

            return modelRevision;
        }
    }
}
