using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// Réelle status de intructions step
    /// </summary>
    [BClass("WFL12_INSTANCES_STEPS")]
    public class InstanceStep : BObject
    {
        #region Data members
        /// <summary>
        /// Table column name of INSTANCE UUID
        /// </summary>
        public const string ColUiInstance = "UI_INSTANCE";

        /// <summary>
        /// Table column name of Instance
        /// </summary>
        public const string ColIdModelRev = "ID_MODEL_REV";

        /// <summary>
        /// Table column name of Id Step
        /// </summary>
        public const string ColIdStep = "ID_STEP";
        
        /// <summary>
        /// Table column name of  USER ID action 
        /// </summary>
        public const string ColIdUsStep = "ID_US_STEP";

        /// <summary>
        /// Table column name of Datetime action
        /// </summary>
        public const string ColDtStep = "DT_STEP";

        /// <summary>
        /// Table column name of position sequentiel
        /// </summary>
        public const string ColPrOrder = "PR_ORDER";

        /// <summary>
        /// Table column name of Palm Device du L001
        /// </summary>
        public const string ColCdPda = "CD_PDA";

        /// <summary>
        /// Table column name of  action
        /// </summary>
        public const string ColCdAction = "CD_ACTION";

        /// <summary>
        /// Table column name of log   
        /// </summary>
        public const string ColTxLog = "TX_LOG";

        /// <summary>
        /// Table column name of Status 
        /// </summary>
        public const string ColCdStatus = "CD_STATUS";

        /// <summary>
        /// Table column name of cause status
        /// </summary>
        public const string ColCdStatusCause = "CD_STATUS_CAUSE";

        /// <summary>
        /// Table column name of User Id insert
        /// </summary>
        public const string ColIdUsInsert = "ID_US_INSERT";
        
        /// <summary>
        /// Table column name of Datetime Insert
        /// </summary>
        public const string ColDtInsert = "DT_INSERT";

        /// <summary>
        /// Table column name of User Id Update
        /// </summary>
        public const string ColIdUsUpdate = "ID_US_UPDATE";

        /// <summary>
        /// Table column name of Datetime Update
        /// </summary>
        public const string ColDtUpdate = "DT_UPDATE";

        /// <summary>
        /// Table column name of Sync Receive
        /// </summary>
        public const string ColUiSync = "UI_SYNC";


        public const string TableName = "WFL12_INSTANCES_STEPS";
        #endregion

        #region Properties

        /// <summary>
        /// GUID de l'instance.
        /// </summary>
        [BField("UI_INSTANCE", true)]
        public Guid UiInstance;



        /// <summary>
        /// ID_MODEL_REV is marked with the same second BField argument as UI_INSTANCE and ID_STEP,
        /// so the three are flagged together.
        /// </summary>
        [BField("ID_MODEL_REV", true)]
        public long IdModelRev;
        /// <summary>
        /// BPM Id
        /// </summary>
        [BField("ID_STEP", true)]
        public long IdStep;

        
        /// <summary>
        /// Id of the user who performed the step, as opposed to ID_US_INSERT and ID_US_UPDATE,
        /// which record who wrote the row.
        /// </summary>
        [BField("ID_US_STEP")]
        public long IdUsStep;
        /// <summary>
        /// Time the step was performed; DT_INSERT and DT_UPDATE hold the row's own write times.
        /// </summary>
        [BField("DT_STEP")]
        public DateTime DtStep;
        /// <summary>
        /// Order sequentiel
        /// </summary>
        [BField("PR_ORDER")]
        public int PrOrder;

        /// <summary>
        /// Id of measure device
        /// </summary>
        [BField("CD_PDA")]
        public string CdPda;
        [BField("CD_ACTION")]
        public string CdAction;
        [BField("TX_LOG")]
        public string TxLog;
        [BField("CD_STATUS")]
        public string CdStatus;
        [BField("CD_STATUS_CAUSE")]
        public string CdStatusCause;
        [BField("ID_US_INSERT")]
        public long IdUsInsert;
        [BField("DT_INSERT")]
        public DateTime DtInsert;
        [BField("ID_US_UPDATE")]
        public long IdUsUpdate;
        [BField("DT_UPDATE")]
        public DateTime DtUpdate;
        /// <summary>
        /// Read back as a Guid like UI_INSTANCE.
        /// </summary>
        [BField("UI_SYNC")]
        public Guid UiSync;


        /// <summary>
        /// This field carries no BField attribute and is not read in LoadFromDb, so a step loaded
        /// from the table keeps the empty-string default here.
        /// </summary>
        public string _ChangeStatus = "";
        #endregion

        /// <summary>
        /// Each column is read by its name through the GetBoValue helpers, so the order of these
        /// assignments does not need to follow the table's column order.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            UiInstance = GetBoValueGuid(r, ColUiInstance);
            IdModelRev = GetBoValueLong(r, ColIdModelRev);
            IdStep = GetBoValueLong(r, ColIdStep);
            IdUsStep = GetBoValueLong(r, ColIdUsStep);
            DtStep = GetBoValueDatetime(r, ColDtStep);
            PrOrder = GetBoValueInteger(r, ColPrOrder);
            CdPda = GetBoValueString(r, ColCdPda);
            CdAction = GetBoValueString(r, ColCdAction);
            TxLog = GetBoValueString(r, ColTxLog);
            CdStatus = GetBoValueString(r, ColCdStatus);
            CdStatusCause = GetBoValueString(r, ColCdStatusCause);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        /// <summary>
        /// Return Diagram LAST INSTANCE step, NOT EXITED
        /// </summary>
        public static InstanceStep GetLastInstanceStepNotExit(Guid UIInstance)
        {
            // Steps whose action is exactly 'EXIT' are skipped, so this returns the highest
            // PR_ORDER among the other steps; the match is case-sensitive, so 'exit' or 'Exit'
            // would still be returned.
            string sql = "SELECT * FROM WFL12_INSTANCES_STEPS WHERE " + ColUiInstance + " = " +
                       QueryFormatUtility.Q(UIInstance) +
                       " AND " + ColCdAction + " <>  'EXIT'  ORDER BY " + ColPrOrder + " DESC " +
                       " LIMIT 1 ";

            return BObjectList.ObjectFromDb<InstanceStep>(sql);
        }

        /// <summary>
        /// Return Diagram Status
        /// </summary>
        public static InstanceStep GetInstanceStep(Guid UIInstance, int idStep)
        {
            // Steps are matched on UI_INSTANCE and ID_STEP only, without ID_MODEL_REV; if the same
            // step id occurs more than once for an instance, which row comes back depends on
            // ObjectFromDb and the database's row order.
            string sql = "SELECT * FROM WFL12_INSTANCES_STEPS WHERE " + ColUiInstance + " = " +
                         QueryFormatUtility.Q(UIInstance) +
                         " AND " + ColIdStep + " = " + QueryFormatUtility.Q(idStep);

            return BObjectList.ObjectFromDb<InstanceStep>(sql);
        }

        /// <summary>
        /// Return last instanceStep
        /// </summary>
        public static InstanceStep GetLastInstanceStep(Guid UIInstance)
        {
            // Unlike GetLastInstanceStepNotExit, this keeps EXIT steps, so for an instance whose
            // last step is an exit the two methods return different rows.
            string sql = "SELECT * FROM WFL12_INSTANCES_STEPS WHERE " + ColUiInstance + " = " +
                         QueryFormatUtility.Q(UIInstance) +
                         " ORDER BY " + ColPrOrder + " DESC " +
                         " LIMIT 1";

            return BObjectList.ObjectFromDb<InstanceStep>(sql);
        }

        /// <summary>
        /// Return instanceStep at the given order
        /// </summary>
        public static InstanceStep GetInstanceStepFromPrOrder(Guid UIInstance, int prOrder)
        {
            // Matches on PR_ORDER within one instance; the order value is assumed to pick out a
            // single step of that instance.
            string sql = $"SELECT * FROM {TableName} WHERE {ColUiInstance} = {QueryFormatUtility.Q(UIInstance)} AND {ColPrOrder} = {QueryFormatUtility.Q(prOrder)}";

            return BObjectList.ObjectFromDb<InstanceStep>(sql);
        }

        public static List<InstanceStep> GetInstanceSteps(Guid UIInstance)
        {
            // The sort is ascending on PR_ORDER alone, so steps sharing an order value come back
            // in no fixed order relative to each other.
            string sql = $" SELECT * FROM {TableName} WHERE {ColUiInstance} = {QueryFormatUtility.Q(UIInstance)}  ORDER BY {ColPrOrder}";

            return BObjectList.FromDb<InstanceStep>(sql, null);
        }
    }
}
