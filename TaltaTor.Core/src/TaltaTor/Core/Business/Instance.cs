/*
 * Maps one workflow instance row of WFL11_INSTANCES onto an Instance object and saves it together
 * with its steps, variables, references and agenda event. LoadFromDb fills the column fields from
 * a reader. SaveToDb walks that object graph inside one database transaction and chooses delete,
 * insert or update for each object from its _ChangeStatus value; image variables are written only
 * through their paired HASH variable. The static members look instances up by Guid to change
 * status, set or clear the lock, or delete every row of an instance from the four instance tables.
 * Others count or pick instances by serial number, customer, agenda event or an update date later
 * than the synchronization limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Data;
using TaltaTor.Core.Sync;
using ValvaRex.Enums.Model;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// Binds the class to the WFL11_INSTANCES table; each BField attribute below binds one field to
    /// the column named by the matching Col constant.
    /// </summary>
    [BClass(TableName)]
    public class Instance : BObject
    {
        /// <summary>
        /// Column names used both by the BField attributes and by LoadFromDb, so a rename has to
        /// match the table schema.
        /// </summary>
        public const string ColUiInstance = "UI_INSTANCE";
        public const string ColIdModelRev = "ID_MODEL_REV";
        public const string ColDtBegin = "DT_BEGIN";
        public const string ColDtEnd = "DT_END";
        public const string ColCdStatus = "CD_STATUS";
        public const string ColCdStatusCause = "CD_STATUS_CAUSE";
        public const string ColIdStepLastDone = "ID_STEP_LAST_DONE";
        public const string ColIdStepNext = "ID_STEP_NEXT";
        public const string ColCdRefToType = "CD_REF_TO_TYPE";
        public const string ColIdRefTo = "ID_REF_TO";
        public const string ColCdRefTo = "CD_REF_TO";
        public const string ColUiRefTo = "UI_REF_TO";
        public const string ColIdUsOperator = "ID_US_OPERATOR";
        public const string ColIsLocked = "IS_LOCKED";
        public const string ColIdUserLock = "ID_USER_LOCK";
        public const string ColDtLock = "DT_LOCK";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIsExported = "IS_EXPORTED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        // SQLITE TABLE NAME CONSTANT
        public const string TableName = "WFL11_INSTANCES";

        [BField(ColUiInstance, true)]
        public Guid UiInstance;

        [BField(ColIdModelRev)] 
        public long IdModelRev;

        [BField(ColDtBegin)]
        public DateTime DtBegin;

        [BField(ColDtEnd)]
        public DateTime DtEnd;

        [BField(ColCdStatus)]
        public string CdStatus;

        [BField(ColCdStatusCause)]
        public string CdStatusCause;

        [BField(ColIdStepLastDone)]
        public long IdStepLastDone;

        [BField(ColIdStepNext)]
        public long IdStepNext;

        [BField(ColCdRefToType)]
        public string CdRefToType;

        [BField(ColIdRefTo)]
        public long IdRefTo;

        [BField(ColCdRefTo)]
        public string CdRefTo;

        [BField(ColUiRefTo)]
        public Guid UiRefTo;

        [BField(ColIdUsOperator)]
        public long IdUsOperator;

        [BField(ColIsLocked)]
        public bool IsLocked;

        [BField(ColIdUserLock)]
        public long IdUserLock;

        [BField(ColDtLock)]
        public DateTime DtLock;

        [BField(ColIsEnabled)]
        public bool IsEnabled;

        [BField(ColIsExported)]
        public bool IsExported;

        [BField(ColIdUsInsert)]
        public long IdUsInsert;

        [BField(ColDtInsert)]
        public DateTime DtInsert;

        [BField(ColIdUsUpdate)]
        public long IdUsUpdate;

        [BField(ColDtUpdate)]
        public DateTime DtUpdate;

        [BField(ColUiSync)]
        public Guid UiSync;

        /// <summary>
        /// Not read or written by any member of this class.
        /// </summary>
        public List<ModelStep> PostponedDbUpdates;
        
        /// <summary>
        /// These object links are not filled by LoadFromDb. SaveToDb reads Steps, Variables and
        /// Refs, which must be non-null there because List.AddRange throws ArgumentNullException on
        /// null.
        /// </summary>
        public ModelRevision ModelRevision;
        public List<InstanceStep> Steps;
        public List<InstanceVariable> Variables;
        public List<InstanceRef> Refs;
        /// <summary>
        /// Saved with the instance when set; skipped when null.
        /// </summary>
        public Event EventOfAgenda;
        /// <summary>
        /// Read by InstanceExtensions.GetSysVariables as the planned-task flag.
        /// </summary>
        public bool IsFromAgenda;

        /// <summary>
        /// Read and written by name through GetValue/SetValue in SaveToDb. The initial empty string
        /// means no tracked change, so an object left like this is neither deleted nor written.
        /// </summary>
        public string _ChangeStatus = "";

        /// <summary>
        /// Copies every mapped column through the typed GetBoValue helpers; a field added to the
        /// class stays at its default until a line is added here.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            UiInstance = GetBoValueGuid(r, ColUiInstance);
            IdModelRev = GetBoValueLong(r, ColIdModelRev);
            DtBegin = GetBoValueDatetime(r, ColDtBegin);
            DtEnd = GetBoValueDatetime(r, ColDtEnd);
            CdStatus = GetBoValueString(r, ColCdStatus);
            CdStatusCause = GetBoValueString(r, ColCdStatusCause);
            IdStepLastDone = GetBoValueLong(r, ColIdStepLastDone);
            IdStepNext = GetBoValueLong(r, ColIdStepNext);
            CdRefToType = GetBoValueString(r, ColCdRefToType);
            IdRefTo = GetBoValueLong(r, ColIdRefTo);
            CdRefTo = GetBoValueString(r, ColCdRefTo);
            UiRefTo = GetBoValueGuid(r, ColUiRefTo);
            IdUsOperator = GetBoValueLong(r, ColIdUsOperator);
            IsLocked = GetBoValueBoolean(r, ColIsLocked);
            IdUserLock = GetBoValueLong(r, ColIdUserLock);
            DtLock = GetBoValueDatetime(r, ColDtLock);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IsExported = GetBoValueBoolean(r, ColIsExported);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        /// <summary>
        /// Commits only if every object is processed; any exception ends the transaction with false
        /// and is rethrown.
        /// </summary>
        public void SaveToDb()
        {
            App.Instance.Db.BeginTransaction(nameof(BObjectChangeSet) + "." + nameof(SaveToDb));
            try
            {
                // The instance itself comes first, then all steps, variables and refs, and finally
                // the agenda event.
                List<BObject> list = new List<BObject>();
                list.Add(this);
                list.AddRange(Steps);
                list.AddRange(Variables);
                list.AddRange(Refs);
                if (EventOfAgenda != null)
                {
                    list.Add(EventOfAgenda);
                }
                
                foreach (BObject bo in list)
                {
                    // Convert.ToString turns a null status into an empty string, which matches
                    // none of the branches below.
                    string cs = Convert.ToString(bo.GetValue(nameof(_ChangeStatus)));
                    if (cs == ChangeStatus.Deleted)
                    {
                        // Only the four instance types get a SyncDeleted row carrying their UiSync
                        // and table name; a deleted Event is removed with no such row because
                        // tableName stays empty.
                        bo.DeleteFromDb();
                        Guid uiSync = Guid.Empty;
                        string tableName = string.Empty;
                        if (bo is Instance)
                        {
                            uiSync = ((Instance) bo).UiSync;
                            tableName = TableName;
                        }
                        else if (bo is InstanceStep)
                        {
                            uiSync = ((InstanceStep) bo).UiSync;
                            tableName = InstanceStep.TableName;
                        }
                        else if (bo is InstanceVariable)
                        {
                            uiSync = ((InstanceVariable) bo).UiSync;
                            tableName = InstanceVariable.TableName;
                        }
                        else if (bo is InstanceRef)
                        {
                            uiSync = ((InstanceRef) bo).UiSync;
                            tableName = InstanceRef.TableName;
                        }

                        if (tableName != string.Empty)
                        {
                            SyncDeleted d = DataAccess.CreateSyncDeleted(uiSync, tableName);
                            d.InsertIntoDb();
                        }
                        
                    }

                    // Deleted objects fall through to here as well, but they match neither Added
                    // nor Modified.
                    if (cs == ChangeStatus.Added || cs == ChangeStatus.Modified)
                    {
                        // Image-valued variables are never written on their own. Their bytes are
                        // saved while the HASH variable of the same IdVariable and PrIndex is
                        // handled, and this continue also skips the status reset at the end of the
                        // loop.
                        if (bo is InstanceVariable && ((InstanceVariable) bo).CdValueType == "IM")
                        {
                            continue;
                        }

                        // The HASH variable decides what happens to its paired image variable. The
                        // image variable is the one with the same IdVariable and PrIndex,
                        // CdValueType "IM" and CdVarKey "VALUE".
                        if (bo is InstanceVariable && ((InstanceVariable) bo).CdVarKey == "HASH")
                        {
                            var currentInstanceVar = (InstanceVariable) bo;
                            var imageVariable = Variables.FirstOrDefault(x =>
                                x.IdVariable == currentInstanceVar.IdVariable &&
                                x.CdValueType == "IM" &&
                                x.CdVarKey == "VALUE" &&
                                x.PrIndex == currentInstanceVar.PrIndex);
                            // The instance status CdStatus is compared against the upper-cased
                            // name of InstanceStatus.Closed, so a closed instance keeps no image
                            // bytes in its image variable.
                            string closedStatus = ValvaRex.Enums.Model.Instance.InstanceStatus.Closed.ToString().ToUpper();

                            // Cases for a non-empty new hash, compared with the hash from
                            // GetTxValue. If they differ, the bytes are loaded from disk and
                            // written. If they are equal and the instance is open, the row is
                            // written without ImValue. If they are equal and the instance is
                            // closed, ImValue is cleared. If GetTxValue gives nothing, the bytes
                            // are loaded when open and cleared when closed.
                            if (!string.IsNullOrEmpty(currentInstanceVar.TxValue))
                            {
                                var imageHash = InstanceVariable.GetTxValue(currentInstanceVar.UiInstance,
                                    currentInstanceVar.IdStep, currentInstanceVar.IdVariable, "HASH",
                                    currentInstanceVar.PrIndex);
                                if (!string.IsNullOrEmpty(imageHash))
                                {
                                    if (currentInstanceVar.TxValue != imageHash)
                                    {
                                        // The file is read from the pictures directory joined with
                                        // the instance Guid as a subfolder, under ImageName, and
                                        // blocks on .Result until the bytes arrive.
                                        imageVariable.ImValue = App.Instance.FileManager.GetFileByteArrayAsync(
                                            Path.Combine(App.Instance.FileManager.ValvaRexPicturesDirectoryName, imageVariable.UiInstance.ToString()),
                                            imageVariable.ImageName).Result;
                                        if (imageVariable.ImValue != null)
                                        {
                                            UpdateOrInsertBOInDb(imageVariable);
                                        }
                                        else
                                        {
                                            // Throwing here rolls back the whole SaveToDb
                                            // transaction.
                                            throw new Exception("Image not found on");
                                        }
                                    }
                                    else if (CdStatus != closedStatus)
                                    {
                                        // Excluding the ImValue column keeps the stored image
                                        // bytes while the other columns are updated.
                                        UpdateOrInsertBOInDb(imageVariable, "ImValue");
                                    }
                                    else
                                    {
                                        imageVariable.ImValue = null;
                                        UpdateOrInsertBOInDb(imageVariable);
                                    }
                                }
                                else
                                {
                                    if (CdStatus != closedStatus)
                                    {
                                        imageVariable.ImValue = App.Instance.FileManager.GetFileByteArrayAsync(
                                            Path.Combine(App.Instance.FileManager.ValvaRexPicturesDirectoryName, imageVariable.UiInstance.ToString()),
                                            imageVariable.ImageName).Result;
                                    }
                                    else
                                    {
                                        imageVariable.ImValue = null;
                                    }
                                    UpdateOrInsertBOInDb(imageVariable);
                                }
                            }
                            else
                            {
                                // An empty hash clears the stored image bytes.
                                imageVariable.ImValue = null;
                                UpdateOrInsertBOInDb(imageVariable);
                            }

                            // Drops the bytes from memory after writing. Marking the image
                            // variable Unchanged here is the only reset it gets, because its own
                            // turn in the loop ends at the continue above.
                            imageVariable.ImValue = null;
                            if (!string.IsNullOrEmpty(Convert.ToString(imageVariable.GetValue(nameof(_ChangeStatus)))))
                            {
                                imageVariable.SetValue(nameof(_ChangeStatus), ChangeStatus.Unchanged);
                            }
                        }


                        // Every Added or Modified object reaches this write, including the HASH
                        // variable after its image pair has been handled.
                        UpdateOrInsertBOInDb(bo);
                    }

                    // Every object with a non-empty status is marked Unchanged, deleted ones
                    // included, so a second SaveToDb does not repeat the work.
                    if (!string.IsNullOrEmpty(cs))
                    {
                        bo.SetValue(nameof(_ChangeStatus), ChangeStatus.Unchanged);
                    }
                }

                App.Instance.Db.EndTransaction(true);
            }
            catch (Exception ex)
            {
                App.Instance.Db.EndTransaction(false);
                throw ex;
            }
        }

        /// <summary>
        /// Updates when the row exists, otherwise inserts, passing the column exclusions to either
        /// call. A new InstanceVariable is inserted only if one of this instance's Steps has its
        /// IdStep; otherwise it is not written and no error is raised.
        /// </summary>
        private void UpdateOrInsertBOInDb(BObject bo, params string[] propertyToExclude)
        {
            if (bo.ExistsIntoDb())
            {
                bo.UpdateDb(propertyToExclude);
                return;
            }

            if (bo is InstanceVariable)
            {
                if (Steps.Any(x => x.IdStep == ((InstanceVariable) bo).IdStep))
                {
                    bo.InsertIntoDb(propertyToExclude);
                }
            }
            else
            {
                bo.InsertIntoDb(propertyToExclude);
            }
        }

        /// <summary>
        /// Removes every row of the given instance by UI_SYNC, table by table: the instance row
        /// first, then steps, refs and variables. No transaction is opened here, so the caller
        /// decides whether a partial delete can be rolled back.
        /// </summary>
        public static void DeleteFromDb(Guid UiInstance)
        {
            string query = null;

            query = "SELECT " +
                    "UI_SYNC " +
                    "FROM WFL11_INSTANCES WHERE UI_INSTANCE = " + QueryFormatUtility.Q(UiInstance);
            var txSyncToDelete = App.Instance.Db.QueryGuidArray(query);
            foreach (var oneUiSyncToDelete in txSyncToDelete)
            {
                DataAccess.DeleteByUiSync(oneUiSyncToDelete, Instance.TableName);
            }

            query = "SELECT " +
                    "UI_SYNC " +
                    "FROM WFL12_INSTANCES_STEPS WHERE UI_INSTANCE = " + QueryFormatUtility.Q(UiInstance);
            txSyncToDelete = App.Instance.Db.QueryGuidArray(query);
            foreach (var oneUiSyncToDelete in txSyncToDelete)
            {
                DataAccess.DeleteByUiSync(oneUiSyncToDelete, InstanceStep.TableName);
            }

            query = "SELECT " +
                    "UI_SYNC " +
                    "FROM WFL13_INSTANCES_REFS WHERE UI_INSTANCE = " + QueryFormatUtility.Q(UiInstance);
            txSyncToDelete = App.Instance.Db.QueryGuidArray(query);
            foreach (var oneUiSyncToDelete in txSyncToDelete)
            {
                DataAccess.DeleteByUiSync(oneUiSyncToDelete, InstanceRef.TableName);
            }

            query = "SELECT " +
                    "UI_SYNC " +
                    "FROM WFL14_INSTANCES_VARIABLES WHERE UI_INSTANCE = " + QueryFormatUtility.Q(UiInstance);
            txSyncToDelete = App.Instance.Db.QueryGuidArray(query);
            foreach (var oneUiSyncToDelete in txSyncToDelete)
            {
                DataAccess.DeleteByUiSync(oneUiSyncToDelete, InstanceVariable.TableName);
            }

        }

        /// <summary>
        /// Loads the row, sets the status and a fresh DtUpdate, and writes it back. It throws a
        /// GenericException with the translated "Instance Not Found" text when no row matches.
        /// </summary>
        public static void SetInstanceStatus(Guid UiInstance, string status)
        {
            Instance instance = Instance.GetInstanceByUIInstance(UiInstance);
            if (instance != null)
            {
                instance.CdStatus = status;
                instance.DtUpdate = DateTime.Now;
                instance.UpdateDb();
            }
            else
            {
                throw new GenericException(App.Instance.Lang.GetTranslation("Instance Not Found"));
            }
        }

        #region GETTERS
        public static Instance GetInstanceByUIInstance(Guid UIInstance)
        {
            string query = "SELECT I.*"+
                    " from WFL11_INSTANCES I " +
                    " where I.UI_INSTANCE = " + QueryFormatUtility.Q(UIInstance);

            return BObjectList.ObjectFromDb<Instance>(query);
        }

        #endregion

        /// <summary>
        /// Loads the instance and locks it through the Instance overload, with none of the
        /// multiuser check that SetLockInstance does.
        /// </summary>
        public static void LockInstance(Guid UiInstanceToLock)
        {
            var instance = GetInstanceByUIInstance(UiInstanceToLock);
            LockInstance(instance);
        }

        /// <summary>
        /// Does nothing when the instance is not found, or when its model revision is found but is
        /// not multiuser. A missing model revision still lets the lock change go through.
        /// </summary>
        public static void SetLockInstance(Guid UiInstanceToLock, bool lockInstance)
        {
            var instance = GetInstanceByUIInstance(UiInstanceToLock);
            if (instance == null)
                return;

            var modelRevision = ModelRevision.GetModelRevision(instance.IdModelRev);
            if (modelRevision != null && !modelRevision.IsMultiuser)
                return;


            instance.IsLocked = lockInstance;
            if (lockInstance)
            {
                // The lock records the current user's IdUs and the current time.
                instance.IdUserLock = App.Instance.AuthenticatedUser.CurrentUser.IdUs;
                instance.DtLock = DateTime.Now;
                instance.DtUpdate = DateTime.Now;
                instance.UpdateDb();
            }
            else
            {
                // Unlocking stores long.MinValue and DateTime.MinValue, which stand for "no lock
                // owner" and "no lock time"; DtUpdate is refreshed in both branches.
                instance.IdUserLock = long.MinValue;
                instance.DtLock = DateTime.MinValue;
                instance.DtUpdate = DateTime.Now;
                instance.UpdateDb();
            }
        }

        /// <summary>
        /// Locks unconditionally for the current user and writes the row at once.
        /// </summary>
        public static void LockInstance(Instance boInstanceToLock)
        {
            boInstanceToLock.IsLocked = true;
            boInstanceToLock.IdUserLock = App.Instance.AuthenticatedUser.CurrentUser.IdUs;
            boInstanceToLock.DtLock = DateTime.Now;
            boInstanceToLock.DtUpdate = DateTime.Now;
            boInstanceToLock.UpdateDb();
        }
        #region GETTERS - STATIC

        /// <summary>
        /// Counts distinct OPEN instances in the center that have a variable whose model input type
        /// is 'SN' and whose first non-null value equals sn. collate BINARY makes the match
        /// case-sensitive, so "ab1" does not match "AB1". Int32.MinValue is passed to QueryValue as
        /// its default.
        /// </summary>
        public static int CountInstancesBySN(string sn, long idCenter, long idUser)
        {
            var query =
               " SELECT COUNT(DISTINCT I.UI_SYNC) " +
               " from WFL11_INSTANCES I " +
               " INNER JOIN WFL14_INSTANCES_VARIABLES V on I.UI_INSTANCE = V.UI_INSTANCE " +
               " INNER JOIN WFL02_MODELS_REVISIONS MR ON I.ID_MODEL_REV = MR.ID_MODEL_REV " +
               " INNER JOIN WFL01_MODELS M ON M.ID_MODEL = MR.ID_MODEL " +
               " INNER JOIN WFL04_MODELS_VARIABLES MV " +
               "             ON MV.ID_MODEL_REV = MR.ID_MODEL_REV " +
               "            AND MV.ID_VARIABLE = V.ID_VARIABLE" +
                " WHERE MV.CD_INPUT_TYPE = 'SN'" +
                " AND coalesce( V.TX_VALUE,  V.TX_VALUE,  V.FL_VALUE,  V.NR_VALUE,  V.UI_VALUE) = " +
                QueryFormatUtility.Q(sn) + " collate BINARY " +
                " AND I.CD_STATUS = 'OPEN' " +
                " AND M.ID_CENTER = " + QueryFormatUtility.Q(idCenter);
            
            return App.Instance.Db.QueryValue<int>(query, Int32.MinValue);    
        }

        /// <summary>
        /// Counts distinct OPEN instances in the center that have an ENTITY_REVISION variable
        /// holding CustomerId. The instance must be operated by idUser, or its model revision must
        /// be multiuser. The inner DISTINCT keeps an instance with several matching variables from
        /// being counted twice.
        /// </summary>
        public static int CountInstancesByCustomer(Guid CustomerId, long idCenter, long idUser)
        {
            var query =
                " SELECT COUNT(*) " +
                " FROM (" +
                " select DISTINCT I.UI_SYNC from wfl11_instances I " +
                "        INNER JOIN wfl14_instances_variables V " +
                "            ON I.ui_instance = V.ui_instance " +
                "        INNER JOIN wfl02_models_revisions MR " +
                "            ON I.id_model_rev = MR.id_model_rev " +
                "        INNER JOIN wfl01_models M " +
                "            ON M.id_model = MR.id_model " +
                "        WHERE  V.cd_var_key = 'ENTITY_REVISION'" +
                "               AND V.ui_value = " + QueryFormatUtility.Q(CustomerId) +
                "              AND I.cd_status = 'OPEN' " +
                "               AND M.id_center = " + QueryFormatUtility.Q(idCenter) +
                "              AND ( I.id_us_operator = " + QueryFormatUtility.Q(idUser) +
                "                    OR MR.is_multiuser = 1" +
                "                   )" +
                "   ) as table1 ";

            return App.Instance.Db.QueryValue<int>(query, Int32.MinValue);
        }

        /// <summary>
        /// Only instances joined to an EVT01_EVENTS row count as agenda instances. The latest
        /// DT_END wins and DT_UPDATE breaks ties; limit 1 returns a single row even if several
        /// events point to the same instance.
        /// </summary>
        public static Instance GetLastInstanceFromAgendaByIdModelRevision(long idModelRevision)
        {
            var query =
            " SELECT WFL11.* from WFL11_INSTANCES WFL11 " +
            " inner join EVT01_EVENTS EVT01 " +
            " on EVT01.UI_INSTANCE  = WFL11.UI_INSTANCE " +
            " where " +
            "   WFL11.ID_MODEL_REV = " + QueryFormatUtility.Q(idModelRevision) +
            $" order by " +
            $"   WFL11.DT_END DESC   " +
            $"   ," +
            $"   WFL11.DT_UPDATE DESC " +
            $" limit 1 ";
            return BObjectList.ObjectFromDb<Instance>(query);
        }
        
        /// <summary>
        /// Same selection as GetLastInstanceFromAgendaByIdModelRevision, limited to events whose
        /// UI_SYNC is in listOfUiEvent.
        /// </summary>
        public static Instance GetLastInstanceFromAgendaSubsetByIdModelRevision (long idModelRevision, List<Guid> listOfUiEvent)
        {
            string guidStrings = String.Empty;
            Guid guidEmpty = Guid.Empty;
            // An empty list falls back to a single quoted Guid.Empty, so the IN (...) clause is
            // never written with an empty list.
            guidStrings = QueryFormatUtility.Q(guidEmpty.ToString());
            if (listOfUiEvent.Count() >0)  {
                var listOfUiEventString = new List<string>();
                listOfUiEvent.ForEach(e =>
                {
                    listOfUiEventString.Add(QueryFormatUtility.Q(e));
                });
                guidStrings = String.Join(",",listOfUiEventString);
            } 
            var query =
                " SELECT WFL11.* from WFL11_INSTANCES WFL11 " +
                " inner join EVT01_EVENTS EVT01 " +
                " on EVT01.UI_INSTANCE  = WFL11.UI_INSTANCE " +
                " where " +
                "   WFL11.ID_MODEL_REV = " + QueryFormatUtility.Q(idModelRevision) + " AND " +
                "   EVT01.UI_SYNC in (" + guidStrings + ") "+
                $" order by " +
                $"   WFL11.DT_END DESC   " +
                $"   ," +
                $"   WFL11.DT_UPDATE DESC " +
                $" limit 1 ";
            return BObjectList.ObjectFromDb<Instance>(query);
        }

        /// <summary>
        /// Instances updated after Synchronizer.LimitDateOfSynchronization are the ones counted as
        /// not yet synchronized; 0 is the default.
        /// </summary>
        public static int GetNumberOfInstancesNotSynched()
        {
            var query = " SELECT COUNT(*) " +
                        " FROM WFL11_INSTANCES WFL11 " +
                        " WHERE WFL11.DT_UPDATE > " + QueryFormatUtility.Q(Synchronizer.LimitDateOfSynchronization);

            return App.Instance.Db.QueryValue(query, 0);
        }

        /// <summary>
        /// Groups those instances by model ID and title, so two models with the same title give two
        /// separate entries.
        /// </summary>
        public static List<(string title, int count)> GetNumberOfInstancesNotSynchedGroupedForModel()
        {
            var query = " SELECT WFL01.ID_MODEL, WFL01.DS_TITLE, COUNT(*) "+
                        " FROM  WFL11_INSTANCES WFL11 "+
                        " INNER JOIN WFL02_MODELS_REVISIONS WFL02 "+
                        " ON WFL11.ID_MODEL_REV = WFL02.ID_MODEL_REV "+
                        " INNER JOIN WFL01_MODELS WFL01  "+
                        " ON  WFL02.ID_MODEL = WFL01.ID_MODEL "+
                        " WHERE WFL11.DT_UPDATE > "+QueryFormatUtility.Q(Synchronizer.LimitDateOfSynchronization) +
                        " GROUP BY WFL01.ID_MODEL, WFL01.DS_TITLE";
            var table = App.Instance.Db.QueryTable(query);

            var list = new List<(string title, int count)>();

            foreach (DataRow r in table.Rows)
            {
                // Column 0, the model ID, is left out; column 1 is the title and column 2 the
                // count.
                list.Add((
                    (string)r[1],
                    Convert.ToInt32(r[2])
                    ));
            }

            return list;
        }

        #endregion
    }
}
