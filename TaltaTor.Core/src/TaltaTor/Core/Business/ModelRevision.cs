/*
 * Maps one row of WFL02_MODELS_REVISIONS, a single revision of a workflow model, onto public
 * fields. Each column name is a public constant, and the same constant serves both the BField
 * attribute and the explicit read in LoadFromDb. GetModelRevision builds a SELECT * for one
 * revision id and hands it to BObjectList.ObjectFromDb, which fills the object through LoadFromDb.
 * The object references Model, Steps and Variables have no column binding, and no code here fills
 * them.
 */
using TaltaTor.Core.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The table name comes from the TableName constant, which must match the table queried in
    /// GetModelRevision.
    /// </summary>
    [BClass(TableName)]
    public class ModelRevision : BObject
    {
        public const string ColIdModelRev = "ID_MODEL_REV";
        public const string ColIdModel = "ID_MODEL";
        public const string ColIdStepEntry = "ID_STEP_ENTRY";
        public const string ColNrRevision = "NR_REVISION";
        public const string ColDtRevision = "DT_REVISION";
        public const string ColCdRevisionStatus = "CD_REVISION_STATUS";
        public const string ColIdUsApprove = "ID_US_APPROVE";
        public const string ColDtApprove = "DT_APPROVE";
        public const string ColTxNote = "TX_NOTE";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";
        public const string ColIsMultiuser = "IS_MULTIUSER";
        public const string ColTxParams = "TX_PARAMS";
        public const string TableName = "WFL02_MODELS_REVISIONS";

        [BField(ColIdModelRev)]
        public long IdModelRev; //PK

        /// <summary>
        /// There is no BField here and LoadFromDb never assigns it, so it is only set when calling
        /// code assigns it.
        /// </summary>
        public Model Model;

        [BField(ColIdModel)]
        public long IdModel; // FK --> WFL01_MODELS

        [BField(ColIdStepEntry)]
        public long IdStepEntry;

        [BField(ColNrRevision)]
        public int NrRevision;

        [BField(ColDtRevision)]
        public DateTime DtRevision;

        [BField(ColCdRevisionStatus)]
        public string CdRevisionStatus; // FK --> DW04_WORKFLOWS_STATUS

        [BField(ColIdUsApprove)]
        public long IdUsApprove;

        [BField(ColDtApprove)]
        public DateTime DtApprove;

        [BField(ColTxNote)]
        public string TxNote;

        /*se multiutente*/
        [BField(ColIdUsInsert)]
        public long IdUsInsert;

        /*se multiutente*/
        [BField(ColDtInsert)]
        public DateTime DtInsert;

        /*se multiutente*/
        [BField(ColIdUsUpdate)]
        public long IdUsUpdate;

        /*se multiutente*/
        [BField(ColDtUpdate)]
        public DateTime DtUpdate;

        /*se multiutente*/
        [BField(ColUiSync)]
        public Guid UiSync;

        [BField(ColIsMultiuser)]
        public bool IsMultiuser;

        [BField(ColTxParams)]
        public string TxParams;

        /// <summary>
        /// Neither list is read from the revision row. ModelStep.GetSteps and
        /// ModelVariable.GetModelVariables take this IdModelRev and return the matching rows.
        /// </summary>
        public List<ModelStep> Steps;
        public List<ModelVariable> Variables;

        /// <summary>
        /// Reads every mapped column by its constant name through the typed GetBoValue helpers of
        /// BObject. A column added to the class needs a constant, a BField attribute and a line
        /// here; otherwise the field keeps its default value after loading.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            this.IdModelRev = GetBoValueLong(r, ColIdModelRev);
            this.IdModel = GetBoValueLong(r, ColIdModel);
            this.IdStepEntry = GetBoValueLong(r, ColIdStepEntry);
            this.NrRevision = GetBoValueInteger(r, ColNrRevision);
            this.DtRevision = GetBoValueDatetime(r, ColDtRevision);
            this.CdRevisionStatus = GetBoValueString(r, ColCdRevisionStatus);
            this.IdUsApprove = GetBoValueLong(r, ColIdUsApprove);
            this.DtApprove = GetBoValueDatetime(r, ColDtApprove);
            this.TxNote = GetBoValueString(r, ColTxNote);
            this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
            this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            this.UiSync = GetBoValueGuid(r, ColUiSync);
            this.IsMultiuser = GetBoValueBoolean(r, ColIsMultiuser);
            this.TxParams = GetBoValueString(r, ColTxParams);
        }

        /// <summary>
        /// The id is formatted with Q and concatenated into the query text, and ObjectFromDb turns
        /// the result into a single ModelRevision.
        /// </summary>
        public static ModelRevision GetModelRevision(long idModelRev)
        {
            string s = 
                " SELECT * " +
                " FROM WFL02_MODELS_REVISIONS " +
                " WHERE ID_MODEL_REV = "+ idModelRev.Q();

            return BObjectList.ObjectFromDb<ModelRevision>(s);
        }
    }
}
