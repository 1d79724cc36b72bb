/*
 * Maps rows of WFL03_MODELS_STEPS, the steps that make up one model revision, onto public fields.
 * A row is identified by a revision id and a step id together. IdStepYes and IdStepNo let one step
 * name the steps that follow it. The text columns hold the step's title and message, its yes
 * condition, check conditions and messages, repeater checks, designer parameters and value
 * formula, and the exit status with its cause. LoadFromDb copies each column through the typed
 * GetBoValue helpers. The two static queries either fetch one step by its full key or fetch every
 * step of a revision, and both hand their SQL text to BObjectList.
 */
using TaltaTor.Core.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// The table name is shared by the BClass attribute and the two queries below through
	/// TableName's literal value, so a rename must update both places.
	/// </summary>
	[BClass(TableName)]
	public class ModelStep : BObject
	{
        public const string ColIdModelRev = "ID_MODEL_REV";
        public const string ColIdStep = "ID_STEP";
        public const string ColTxTitle = "TX_TITLE";
        public const string ColCdStepType = "CD_STEP_TYPE";
        public const string ColTxMessage = "TX_MESSAGE";
        public const string ColTxYesCondition = "TX_YES_CONDITION";
        public const string ColIdStepYes = "ID_STEP_YES";
        public const string ColIdStepNo = "ID_STEP_NO";
        public const string ColCdExitStatus = "CD_EXIT_STATUS";
        public const string ColCdExitStatusCause = "CD_EXIT_STATUS_CAUSE";
        public const string ColTxParams = "TX_PARAMS";
        public const string ColTxCheckCondition = "TX_CHECK_CONDITION";
        public const string ColTxCheckMessage = "TX_CHECK_MESSAGE";
        public const string ColTxRepeaterCheckCondition = "TX_REPEATER_CHECK_CONDITION";
        public const string ColTxRepeaterCheckMessage = "TX_REPEATER_CHECK_MESSAGE";
        public const string ColTxDesignerParams = "TX_DESIGNER_PARAMS";
        public const string ColTxValueFormula = "TX_VALUE_FORMULA";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "WFL03_MODELS_STEPS";

        /// <summary>
        /// Together with IdStep this forms the key, so a step id alone does not identify a step;
        /// the same IdStep can occur in several revisions.
        /// </summary>
        [BField(ColIdModelRev)]
        public long IdModelRev; // PK/FK -->WFL02_MODELS_REVISIONS

        [BField(ColIdStep)]
        public long IdStep; // PK

        [BField(ColTxTitle)]
        public string TxTitle;

        [BField(ColCdStepType)]
        public string CdStepType; // FK -->WFL99_STEP_TYPES

        [BField(ColTxMessage)]
        public string TxMessage;

        /// <summary>
        /// This is kept as raw text next to the two branch targets IdStepYes and IdStepNo. Nothing
        /// in this class evaluates it.
        /// </summary>
        [BField(ColTxYesCondition)]
        public string TxYesCondition;

        /// <summary>
        /// This branch target and IdStepNo are long step ids that are read from the same revision's
        /// steps. GetStep needs both this revision id and the target id to load the next step.
        /// </summary>
        [BField(ColIdStepYes)]
        public long IdStepYes; // FK -->WFL03_MODELS_STEPS

        [BField(ColIdStepNo)]
        public long IdStepNo; // FK -->WFL03_MODELS_STEPS   

        /// <summary>
        /// The exit status and its cause are plain codes that are stored as read. Nothing in this
        /// class checks them against their referenced tables.
        /// </summary>
        [BField(ColCdExitStatus)]
        public string CdExitStatus;  // FK -> DW04_WORKFLOWS_STATUS

        [BField(ColCdExitStatusCause)]
        public string CdExitStatusCause;  // FK -->WFL16_MODEL_STATUS_CAUSE

        [BField(ColTxParams)]
        public string TxParams;

        [BField(ColTxCheckCondition)]
        public string TxCheckCondition;

        [BField(ColTxCheckMessage)]
        public string TxCheckMessage;

        [BField(ColTxRepeaterCheckCondition)]
        public string TxRepeaterCheckCondition;

        [BField(ColTxRepeaterCheckMessage)]
        public string TxRepeaterCheckMessage;

        [BField(ColTxDesignerParams)]
        public string TxDesignerParams;

        [BField(ColTxValueFormula)]
        public string TxValueFormula;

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

        /// <summary>
        /// Assigns all 22 mapped columns in declaration order. A column that is missing from the
        /// reader or has a different name affects only the matching GetBoValue call, and what
        /// happens then depends on the BObject helpers.
        /// </summary>
        public override void LoadFromDb(System.Data.IDataReader r)
        {
            this.IdModelRev = GetBoValueLong(r, ColIdModelRev);
            this.IdStep = GetBoValueLong(r, ColIdStep);
            this.TxTitle = GetBoValueString(r, ColTxTitle);
            this.CdStepType = GetBoValueString(r, ColCdStepType);
            this.TxMessage = GetBoValueString(r, ColTxMessage);
            this.TxYesCondition = GetBoValueString(r, ColTxYesCondition);
            this.IdStepYes = GetBoValueLong(r, ColIdStepYes);
            this.IdStepNo = GetBoValueLong(r, ColIdStepNo);
            this.CdExitStatus = GetBoValueString(r, ColCdExitStatus);
            this.CdExitStatusCause = GetBoValueString(r, ColCdExitStatusCause);
            this.TxParams = GetBoValueString(r, ColTxParams);
            this.TxCheckCondition = GetBoValueString(r, ColTxCheckCondition);
            this.TxCheckMessage = GetBoValueString(r, ColTxCheckMessage);
            this.TxRepeaterCheckCondition = GetBoValueString(r, ColTxRepeaterCheckCondition);
            this.TxRepeaterCheckMessage = GetBoValueString(r, ColTxRepeaterCheckMessage);
            this.TxDesignerParams = GetBoValueString(r, ColTxDesignerParams);
            this.TxValueFormula = GetBoValueString(r, ColTxValueFormula);
            this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
            this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            this.UiSync = GetBoValueGuid(r, ColUiSync);
        }

        /// <summary>
        /// Both key parts are needed to pick one row. For example, revision 7 and step 3 produce
        /// WHERE ID_MODEL_REV = 7 AND ID_STEP = 3, with each number formatted through Q.
        /// </summary>
        public static ModelStep GetStep(long idModelRev, long idStep)
        {
            string s =
                " SELECT * " +
                " FROM WFL03_MODELS_STEPS " +
				" WHERE ID_MODEL_REV = " + idModelRev.Q() +
				" AND ID_STEP = " + idStep.Q();

            return BObjectList.ObjectFromDb<ModelStep>(s);
        }

		/// <summary>
		/// Returns every step of the revision as a list. The query has no ORDER BY, so the caller
		/// must not assume the rows come back in step-id order.
		/// </summary>
		public static List<ModelStep> GetSteps(long idModelRev)
		{
            string s =
                " SELECT * " +
                " FROM WFL03_MODELS_STEPS " +
				" WHERE ID_MODEL_REV = " + idModelRev.Q();

			return BObjectList.FromDb<ModelStep>(s).ToList();
		}
	}
}
