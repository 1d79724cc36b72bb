/*
 * Maps rows of the WFL01_MODELS workflow table onto Model objects and offers static lookups around
 * them. The BClass and BField attributes tie the class and each public field to a table or column
 * name, and LoadFromDb copies one reader row into those fields through the inherited GetBoValue
 * helpers. The static methods each build a SQL string by concatenating values passed through Q(),
 * then run it through App.Instance.Db or BObjectList. Three of the single-value lookups use
 * long.MinValue as the result when no row matches.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;

namespace TaltaTor.Core.Business
{
	[BClass(TableName)]
	public class Model : BObject
	{
		/// <summary>
		/// Column names are shared by the BField attributes and LoadFromDb, so renaming a column
		/// only needs this constant changed for both to follow.
		/// </summary>
		public const string ColIdModel = "ID_MODEL";
		public const string ColIdCenter = "ID_CENTER";
		public const string ColCdModel = "CD_MODEL";
		public const string ColDsTitle = "DS_TITLE";
		public const string ColIdCurrentRevision = "ID_CURRENT_REVISION";
		public const string ColCdModelType = "CD_MODEL_TYPE";
		public const string ColIfAllowExit = "IF_ALLOW_EXIT";
		public const string ColTxParams = "TX_PARAMS";
		public const string ColTxNote = "TX_NOTE";
		public const string ColCdTriggerType = "CD_TRIGGER_TYPE";
		public const string ColIsCheckInstances = "IS_CHECK_INSTANCES";
		public const string ColIsEnabled = "IS_ENABLED";
		public const string ColIdUsInsert = "ID_US_INSERT";
		public const string ColDtInsert = "DT_INSERT";
		public const string ColIdUsUpdate = "ID_US_UPDATE";
		public const string ColDtUpdate = "DT_UPDATE";
		public const string ColUiSync = "UI_SYNC";

		/// <summary>
		/// Referenced by the class attribute, so the mapped table and the queries below that name
		/// WFL01_MODELS literally must be kept in step by hand.
		/// </summary>
		public const string TableName = "WFL01_MODELS";
		
		//business object
		[BField(ColIdModel)]
		public long IdModel;
		
		//business object
		[BField(ColIdCenter)]
		public long IdCenter;
		
		//business object
		[BField(ColCdModel)]
		public string CdModel;
		
		//business object
		[BField(ColDsTitle)]
		public string DsTitle;
		
		//business object
		[BField(ColIdCurrentRevision)]
		public long IdCurrentRevision;
		
		//business object
		[BField(ColCdModelType)]
		public string CdModelType;
		
		//business object
		[BField(ColIfAllowExit)]
		public int IfAllowExit;
		
		//business object
		[BField(ColTxParams)]
		public string TxParams;
		
		//business object
		[BField(ColTxNote)]
		public string TxNote;
		
		//business object
		[BField(ColCdTriggerType)]
		public string CdTriggerType;
		
		//business object
		[BField(ColIsCheckInstances)]
		public bool IsCheckInstances;
		
		//business object
		[BField(ColIsEnabled)]
		public bool IsEnabled;
		
		//business object
		[BField(ColIdUsInsert)]
		public long IdUsInsert;
		
		//business object
		[BField(ColDtInsert)]
		public DateTime DtInsert;
		
		//business object
		[BField(ColIdUsUpdate)]
		public long IdUsUpdate;
		
		//business object
		[BField(ColDtUpdate)]
		public DateTime DtUpdate;
		
		//business object
		[BField(ColUiSync)]
		public Guid UiSync;
		public Model()
: base()
{
}
		/// <summary>
		/// Fills every mapped field from the reader's current row, looked up by column name rather
		/// than ordinal; the caller must already have positioned the reader on a row.
		/// </summary>
		public override void LoadFromDb(IDataReader r)
		{

			IdModel = GetBoValueLong(r, Model.ColIdModel);
			IdCenter = GetBoValueLong(r, Model.ColIdCenter);
			CdModel = GetBoValueString(r, Model.ColCdModel);
			DsTitle = GetBoValueString(r, Model.ColDsTitle);
			IdCurrentRevision = GetBoValueInteger(r, Model.ColIdCurrentRevision);
			CdModelType = GetBoValueString(r, Model.ColCdModelType);
			IfAllowExit = GetBoValueInteger(r, Model.ColIfAllowExit);
			TxParams = GetBoValueString(r, Model.ColTxParams);
			TxNote = GetBoValueString(r, Model.ColTxNote);
			CdTriggerType = GetBoValueString(r, Model.ColCdTriggerType);
			IsCheckInstances = GetBoValueBoolean(r, Model.ColIsCheckInstances);
			IsEnabled = GetBoValueBoolean(r, Model.ColIsEnabled);
			IdUsInsert = GetBoValueLong(r, Model.ColIdUsInsert);
			DtInsert = GetBoValueDatetime(r, Model.ColDtInsert);
			IdUsUpdate = GetBoValueLong(r, Model.ColIdUsUpdate);
			DtUpdate = GetBoValueDatetime(r, Model.ColDtUpdate);
			UiSync = GetBoValueGuid(r, Model.ColUiSync);

        }


        /// <summary>
        /// Returns the use rows of one model that are either shared or belong to the user's center;
        /// for IdCenter 5 this matches rows whose ID_CENTER is 0 or 5.
        /// </summary>
        public static List<ModelUse> GetWorkflowModelsUses(long IdCenter /*user id center*/, long IdModel)
        {
			
            string query = " SELECT * " +
                           " FROM WFL05_MODELS_USES " +
                           " WHERE " +
                           " ID_MODEL = " + IdModel.Q() +
                           " AND (ID_CENTER = 0 OR ID_CENTER = " + IdCenter.Q() + ") ";
            return BObjectList.FromDb<ModelUse>(query);
        }

        public static long GetWorkflowCurrentModelRevision( long IdModel)
        {
            string query = " SELECT " +
                              "	ID_CURRENT_REVISION " +
                           " FROM " +
                              "	WFL01_MODELS " +
                           " WHERE " +
                              "	ID_MODEL = " + IdModel.Q();
            // long.MinValue is passed as the fallback value, so it doubles as the "no such model"
            // marker checked just below.
            long v = App.Instance.Db.QueryValue<long>(query, long.MinValue);
            if (v == long.MinValue)
            {
                // Unlike the overload taking a code, a missing model is reported as an
                // InputException with a translated message instead of returning the marker.
                throw new InputException(App.Instance.Lang.GetTranslation("Unable to find model revision of model {0}", IdModel));
            }
            return v;
        }


        public static long GetWorkflowCurrentModelRevision(string CdModel)
        {
            string query = " SELECT " +
                              "	ID_CURRENT_REVISION " +
                           " FROM " +
                              "	WFL01_MODELS " +
                           " WHERE " +
                              "	CD_MODEL = " + CdModel.Q();
            // No check here: when no model has this code the caller receives long.MinValue and
            // must test for it.
            return App.Instance.Db.QueryValue<long>(query, long.MinValue);
        }

        /// <summary>
        /// Looks up a model id by code within one center; returns long.MinValue when no row has
        /// both values.
        /// </summary>
        public static long GetWorkflowModel(string CdModel, long idCenter)
        {
            string query = " SELECT " +
                              "	ID_MODEL " +
                           " FROM " +
                              "	WFL01_MODELS " +
                           " WHERE " +
                              "	CD_MODEL = " + CdModel.Q() +
                           " AND    ID_CENTER = " + idCenter.Q();
            return App.Instance.Db.QueryValue<long>(query, long.MinValue);
        }

        public static bool CanStartNewInstanceFromIdModel(long id, long idUser)
        {
            // The first branch keeps the enabled model only if REF00 links it to this user; the
            // second keeps it if REF01 has any row for the model, with no user filter. UNION drops
            // duplicates, and both branches select the same fixed ID_MODEL, so the count is 0 or
            // 1.
            string query = " SELECT COUNT(*) " +
                           "FROM    (  " +
                           "select WFL01.ID_MODEL      " +
                           "        from          WFL01_MODELS WFL01   " +
                           "        INNER JOIN           REF00_USERS_MODELS REF00     ON WFL01.ID_MODEL = REF00.ID_MODEL AND REF00.ID_USER = " + idUser.Q() +
                           "        WHERE WFL01.IS_ENABLED = 1  AND WFL01.ID_MODEL = " + id.Q() +
                           "   UNION  " +
                           "   select WFL01.ID_MODEL    " +
                           "     from  WFL01_MODELS WFL01 " +
                           "     INNER JOIN  REF01_USERS_MODELS_WHITELIST REF01      ON WFL01.ID_MODEL = REF01.ID_MODEL   WHERE WFL01.IS_ENABLED = 1   AND WFL01.ID_MODEL = " + id.Q() +
                           "  ) AS T ";

            // A zero fallback makes an empty or failed-to-return result read as "cannot start".
            int v = App.Instance.Db.QueryValue<int>(query, 0);
            if (v == 0)
            {
                return false;
            }
            return true;
        }

        public static Model GetModel(long idModel)
        {
            string query = " SELECT " +
                              "	* " +
                           " FROM " +
                              "	WFL01_MODELS " +
                           " WHERE " +
                              "	ID_MODEL = " + idModel.Q();
            // Loads the full row through the same column mapping that LoadFromDb uses.
            return BObjectList.ObjectFromDb<Model>(query);
        }

	
	}
}
