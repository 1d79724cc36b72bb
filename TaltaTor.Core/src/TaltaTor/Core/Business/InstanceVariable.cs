/*
 * Maps rows of the WFL14_INSTANCES_VARIABLES table to InstanceVariable objects and offers static
 * queries that read, filter and delete those rows for a workflow instance. Each row carries one
 * typed value, and CdValueType picks which of the text, double, date, integer, guid, image or
 * boolean columns holds it. The Value property sends reads and writes to that column, so
 * CdValueType must be set before Value is used. The static methods build SQL text from their
 * arguments and pass it to BObjectList.FromDb or App.Instance.Db, while LoadFromDb copies one
 * reader row into the fields by column name. ModelVar loads the matching model variable on first
 * use and caches it.
 */
using System.Collections.Generic;
using System;
using System.Data;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	#region InstanceVariable class

	/// <summary>
	/// Manage the extended instance variable for a instance step
	/// </summary>
	[BClass("WFL14_INSTANCES_VARIABLES")]
	public class InstanceVariable : BObject
	{
		#region Columns names
		/// <summary>
		/// These names are used in the BField attributes, in LoadFromDb and in the hand-written
		/// queries below, so each must match the actual table column exactly.
		/// </summary>
		public const string ColUiInstance = "UI_INSTANCE";   //	UI_INSTANCE	UNIQUEIDENTIFIER	16	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColIdModelRev = "ID_MODEL_REV"; // 2	ID_MODEL_REV	BIGINT	0	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColIdVariable = "ID_VARIABLE"; // 3	ID_VARIABLE	BIGINT	0	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColPrIndex    = "PR_INDEX"; // 4	PR_INDEX	INT	0	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColPrRow      = "PR_ROW"; // 5	PR_ROW	INT	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColIdStep     = "ID_STEP"; // 6	ID_STEP	BIGINT	0	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColCdName     = "CD_NAME"; // 7	CD_NAME	VARCHAR	30	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColCdVarKey   = "CD_VAR_KEY"; // 8	CD_VAR_KEY	VARCHAR	30	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColCdValueType    = "CD_VALUE_TYPE"; // 9	CD_VALUE_TYPE	VARCHAR	10	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColTxValue = "TX_VALUE"; //	10	TX_VALUE	VARCHAR	1000	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColFlValue = "FL_VALUE"; //	11	FL_VALUE	DOUBLE	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColDtValue = "DT_VALUE"; //	12	DT_VALUE	DATETIME	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColNrValue    = "NR_VALUE"; // 13	NR_VALUE	INT	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColUiValue = "UI_VALUE"; //	14	UI_VALUE	UNIQUEIDENTIFIER	16	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColImValue = "IM_VALUE"; //	15	IM_VALUE	IMAGE	2147483647	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColBitValue   = "BIT_VALUE"; // 16	BIT_VALUE	bool	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColIdUsInsert = "ID_US_INSERT"; // 17	ID_US_INSERT	BIGINT	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColDtInsert   = "DT_INSERT"; // 18	DT_INSERT	DATETIME	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColIdUsUpdate = "ID_US_UPDATE"; // 19	ID_US_UPDATE	BIGINT	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColDtUpdate   = "DT_UPDATE"; // 20	DT_UPDATE	DATETIME	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColUiSync     = "UI_SYNC"; // 21	UI_SYNC	UNIQUEIDENTIFIER	16	<NULL>	<NULL>	0	0	0	<NULL>
		#endregion

		#region Fields and Properties

		/// <summary>
		/// The InstanceVariable database table name
		/// </summary>
		public const string TableName = "WFL14_INSTANCES_VARIABLES";

		/// <summary>
		/// DeleteFromDb finds rows by UiInstance, IdModelRev, IdVariable and PrIndex, so these four
		/// must hold the stored values before it is called.
		/// </summary>
		[BField(ColUiInstance, true)]
		public Guid UiInstance;
		[BField(ColIdModelRev, true)]
		public long IdModelRev;
		[BField(ColIdVariable, true)]
		public long IdVariable;
		[BField(ColPrIndex, true)]
		public int PrIndex;
		[BField(ColPrRow)]
		public int PrRow;
		[BField(ColIdStep, true)]
		public long IdStep;
		[BField(ColCdName)]
		public string CdName;
		[BField(ColCdVarKey, true)]
		public string CdVarKey;
		/// <summary>
		/// Value understands only "TX", "FL", "DT", "NR", "UI", "IM" and "BIT", matched
		/// case-sensitively, so a value such as "tx" makes both its getter and its setter throw.
		/// </summary>
		[BField(ColCdValueType, true)]
		public string CdValueType;
		/// <summary>
		/// Value reads and writes only the one value column that CdValueType selects; the other
		/// value fields keep whatever they already hold.
		/// </summary>
		[BField(ColTxValue)]
		public string TxValue;
		[BField(ColFlValue)]
		public double FlValue;
		[BField(ColDtValue)]
		public DateTime DtValue;
		[BField(ColNrValue)]
		public int NrValue;
		[BField(ColUiValue)]
		public Guid UiValue;
		[BField(ColImValue)]
		public byte[] ImValue;
		[BField(ColBitValue)]
		public bool BitValue;
		[BField(ColIdUsInsert)]
		public long IdUsInsert;
		[BField(ColDtInsert)]
		public DateTime DtInsert;
		[BField(ColIdUsUpdate)]
		public long IdUsUpdate;
		[BField(ColDtUpdate)]
		public DateTime DtUpdate;
		/// <summary>
		/// DeleteFromDb deletes rows one at a time through this guid rather than through the other
		/// key columns.
		/// </summary>
		[BField(ColUiSync)]
		public Guid UiSync;

		/// <summary>
		/// Starts as an empty string and is neither filled by LoadFromDb nor copied by Clone.
		/// </summary>
		public string _ChangeStatus = "";

		#endregion
		#region Initialization

		/// <summary>
		/// Each column is read by name, so the order of these assignments does not depend on the
		/// column order of the SELECT, but every column named here must be present in the reader.
		/// </summary>
		public override void LoadFromDb(IDataReader r)
		{
			UiInstance = GetBoValueGuid(r, ColUiInstance);
			IdModelRev = GetBoValueLong(r, ColIdModelRev);
			IdVariable = GetBoValueLong(r, ColIdVariable);
			PrIndex = GetBoValueInteger(r, ColPrIndex);
			PrRow = GetBoValueInteger(r, ColPrRow);
			IdStep = GetBoValueLong(r, ColIdStep);
			CdName = GetBoValueString(r, ColCdName);
			CdVarKey = GetBoValueString(r, ColCdVarKey);
			CdValueType = GetBoValueString(r, ColCdValueType);
			TxValue = GetBoValueString(r, ColTxValue);
			FlValue = GetBoValueDouble(r, ColFlValue);
			DtValue = GetBoValueDatetime(r, ColDtValue);
			NrValue = GetBoValueInteger(r, ColNrValue);
			UiValue = GetBoValueGuid(r, ColUiValue);
			ImValue = GetBoValueByte(r, ColImValue);
			BitValue = GetBoValueBoolean(r, ColBitValue);
			IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			DtInsert = GetBoValueDatetime(r, ColDtInsert);
			IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			UiSync = GetBoValueGuid(r, ColUiSync);
		}
		#endregion






		#region Static Methods
		/// <summary>
		/// Gets the instance variables of a step.
		/// </summary>
		/// <param name="UIInstance">U iinstance.</param>
		/// <param name="idStep">Identifier step.</param>
		/// <returns></returns>
		public static List<InstanceVariable> GetInstancesVariable(Guid UIInstance, long idStep)
		{
			// Keeps only variables whose model definition belongs to the given step
			// (MOD_VAR.ID_STEP) and whose instance has a row for that step in
			// WFL12_INSTANCES_STEPS; a variable with no model row in WFL04 is dropped by the inner
			// join.
			string sql = @"SELECT INST_VAR.* FROM WFL14_INSTANCES_VARIABLES INST_VAR 
INNER JOIN WFL04_MODELS_VARIABLES MOD_VAR ON INST_VAR.ID_MODEL_REV = MOD_VAR.ID_MODEL_REV AND INST_VAR.ID_VARIABLE = MOD_VAR.ID_VARIABLE
INNER JOIN WFL12_INSTANCES_STEPS INST_STEP ON INST_STEP.ID_MODEL_REV = MOD_VAR.ID_MODEL_REV AND INST_STEP.ID_STEP = MOD_VAR.ID_STEP AND INST_VAR.UI_INSTANCE = INST_STEP.UI_INSTANCE
WHERE INST_STEP.UI_INSTANCE = " + UIInstance.Q() +
				" AND INST_STEP.ID_STEP = " + idStep.Q();
			return BObjectList.FromDb<InstanceVariable>(sql);
		}
		/// <summary>
		/// Gets the instance variables of a step at a given index.
		/// </summary>
		/// <param name="UIInstance">U iinstance.</param>
		/// <param name="idStep">Identifier step.</param>
		/// <param name="index">Index of the variable.</param>
		/// <returns></returns>
		public static List<InstanceVariable> GetInstancesVariable(Guid UIInstance, long idStep, int index)
		{
			// Same joins as the two-argument overload, narrowed further to one PR_INDEX, so that
			// several indexed copies of a variable can be fetched one index at a time.
			string sql = @"SELECT INST_VAR.* FROM WFL14_INSTANCES_VARIABLES INST_VAR 
INNER JOIN WFL04_MODELS_VARIABLES MOD_VAR ON INST_VAR.ID_MODEL_REV = MOD_VAR.ID_MODEL_REV AND INST_VAR.ID_VARIABLE = MOD_VAR.ID_VARIABLE
INNER JOIN WFL12_INSTANCES_STEPS INST_STEP ON INST_STEP.ID_MODEL_REV = MOD_VAR.ID_MODEL_REV AND INST_STEP.ID_STEP = MOD_VAR.ID_STEP AND INST_VAR.UI_INSTANCE = INST_STEP.UI_INSTANCE
WHERE INST_STEP.UI_INSTANCE = " + UIInstance.Q() +
				" AND INST_STEP.ID_STEP = " + idStep.Q()+
				" AND INST_VAR.PR_INDEX = "+index.Q();
			return BObjectList.FromDb<InstanceVariable>(sql);
		}

		public static List<InstanceVariable> GetInstanceVariables(Guid UIInstance, string cdInputType)
		{
			// Joins to the model variables only to filter on their CD_INPUT_TYPE; the step table
			// is not involved, so variables from every step of the instance qualify.
			string sql = @" SELECT INST_VAR.* FROM 
 WFL14_INSTANCES_VARIABLES INST_VAR 
 INNER JOIN WFL04_MODELS_VARIABLES MOD_VAR ON MOD_VAR.ID_MODEL_REV = INST_VAR.ID_MODEL_REV AND MOD_VAR.ID_VARIABLE = INST_VAR.ID_VARIABLE
WHERE INST_VAR.UI_INSTANCE = " + UIInstance.Q() +
" AND MOD_VAR.CD_INPUT_TYPE = " + cdInputType.Q();
			return BObjectList.FromDb<InstanceVariable>(sql);
		}

		public static List<InstanceVariable> GetInstanceVariables(Guid UIInstance)
		{
			// Returns every variable row of the instance with no join, so rows whose model
			// variable is missing are still returned.
			string sql = "SELECT INST_VAR.* FROM WFL14_INSTANCES_VARIABLES INST_VAR " +
				" WHERE INST_VAR.UI_INSTANCE = " + UIInstance.Q();
			return BObjectList.FromDb<InstanceVariable>(sql);
		}
		public static List<InstanceVariable> GetInstanceVariablesWithPattern(Guid UIInstance, string pattern)
		{
			// INSTR(pattern, CD_NAME) > 0 is true when the stored name occurs inside the pattern,
			// not the other way round; for example, the pattern "AMOUNT,DATE" matches the names
			// "AMOUNT" and "DATE", and it also matches "DAT".
			string sql = "SELECT INST_VAR.* FROM WFL14_INSTANCES_VARIABLES INST_VAR " +
						" WHERE INST_VAR.UI_INSTANCE = " + UIInstance.Q() +
						" AND INSTR(" + pattern.Q() + ", INST_VAR.CD_NAME) > 0";
			return BObjectList.FromDb<InstanceVariable>(sql);
		}

		public static byte[] GetImageVariable(Guid UIInstance, long IdStep, long IdVariable, string CdVarKeyValue)
		{
			// Reads only the IM_VALUE column of rows typed "IM" that match the instance, step,
			// variable and key.
			string sql = "SELECT INST_VAR.IM_VALUE FROM WFL14_INSTANCES_VARIABLES INST_VAR "+
						" WHERE INST_VAR.UI_INSTANCE = " + UIInstance.Q() +
						" AND INST_VAR.ID_STEP = " + IdStep.Q() +
						" AND INST_VAR.ID_VARIABLE = " + IdVariable.Q() +
						" AND INST_VAR.CD_VAR_KEY = " + CdVarKeyValue.Q() +
						" AND INST_VAR.CD_VALUE_TYPE = " + "IM".Q();
			return App.Instance.Db.QueryValue<byte[]>(sql).RNT();
		}


		/// <summary>
		/// Unlike the overload above, this one does not filter by step, so image rows from any step
		/// with the same instance, variable and key qualify.
		/// </summary>
		public static byte[] GetImageVariable(Guid UIInstance,long IdVariable, string CdVarKeyValue)
		{
			string sql = "SELECT INST_VAR.IM_VALUE FROM WFL14_INSTANCES_VARIABLES INST_VAR "+
						" WHERE INST_VAR.UI_INSTANCE = " + UIInstance.Q() +
						" AND INST_VAR.ID_VARIABLE = " + IdVariable.Q() +
						" AND INST_VAR.CD_VAR_KEY = " + CdVarKeyValue.Q() +
						" AND INST_VAR.CD_VALUE_TYPE = " + "IM".Q();
			return App.Instance.Db.QueryValue<byte[]>(sql).RNT();
		}

		/// <summary>
		/// Gets the text value of a variable.
		/// </summary>
		/// <param name="UIInstance">U iinstance.</param>
		/// <param name="IdStep">Identifier step.</param>
		/// <param name="IdVariable">Identifier variable.</param>
		/// <param name="CdVarKeyValue">Cd variable key value.</param>
		/// <param name="prIndex">Index of the pr.</param>
		/// <returns></returns>
		public static string GetTxValue(Guid UIInstance, long IdStep,long IdVariable, string CdVarKeyValue, int prIndex)
		{
			// Matches on the step, variable, key, index and the "TX" type together, so a row that
			// stores its value under another type yields no text here.
			string sql = "SELECT INST_VAR.TX_VALUE FROM WFL14_INSTANCES_VARIABLES INST_VAR "+
						" WHERE INST_VAR.UI_INSTANCE = " + UIInstance.Q() +
						" AND INST_VAR.ID_STEP = " + IdStep.Q() +
						" AND INST_VAR.ID_VARIABLE = " + IdVariable.Q() +
						" AND INST_VAR.CD_VAR_KEY = " + CdVarKeyValue.Q() +
						" AND INST_VAR.CD_VALUE_TYPE = " + "TX".Q() +
						" AND INST_VAR.PR_INDEX = " + prIndex.Q();
			return App.Instance.Db.QueryValue<string>(sql).RNT();
		}

		/// <summary>
		/// Collects the UI_SYNC of every row sharing the object's instance, model revision,
		/// variable and index, then deletes each one by that guid; IdStep, PrRow and CdVarKey are
		/// not part of the match, so all rows that differ only in those columns go too, and if no
		/// row matches, nothing is deleted.
		/// </summary>
		public static void DeleteFromDb(InstanceVariable instVar)
		{
			string sql = null;
			sql = " SELECT  UI_SYNC FROM WFL14_INSTANCES_VARIABLES" +
				" WHERE UI_INSTANCE = " + instVar.UiInstance.Q() +
				" AND ID_MODEL_REV = " + instVar.IdModelRev.Q() +
				" AND ID_VARIABLE = " +  instVar.IdVariable.Q() +
				" AND PR_INDEX = " + instVar.PrIndex.Q();
			var uiSync = App.Instance.Db.QueryGuidArray(sql);
			foreach (var ui in uiSync)
			{
				DataAccess.DeleteByUiSync(ui, TableName);
			}
		}

		#endregion



		#region Properties

		/// <summary>
		/// Builds a file name from step, variable and index; for example, IdStep 5, IdVariable 12
		/// and PrIndex 0 give "5-12-0.png".
		/// </summary>
		public string ImageName
		{
			get
			{
				return string.Format("{0}-{1}-{2}.png", IdStep, IdVariable, PrIndex);
			}
		}

		/// <summary>
		/// Gets or sets the value.
		/// This value will switch between the diferent InstanceValue... depending on the CdValueType
		/// </summary>
		public object Value
		{
			// Returns the selected field boxed as object, so callers must cast it to the type that
			// fits CdValueType, for example (double) for "FL".
			get
			{
				if (String.IsNullOrEmpty(this.CdValueType))
					throw new GenericException(App.Instance.Lang.GetTranslation("Unable to get variable {0}-{1} value before setting the value type", this.IdModelRev, this.IdVariable),"$000 000 000 308");
				switch (this.CdValueType)
				{
					case "TX": return this.TxValue;
					case "FL": return this.FlValue;
					case "DT": return this.DtValue;
					case "NR": return this.NrValue;
					case "UI": return this.UiValue;
					case "IM": return this.ImValue;
					case "BIT": return this.BitValue;
				}
				// Reached only when CdValueType is non-empty but is none of the seven codes above.
				throw new GenericException(App.Instance.Lang.GetTranslation("Invalid CdValType '{0}' fro variable {1}", this.CdValueType, this.IdVariable),"$000 000 000 309");
			}
			// The conversions follow System.Convert rules: with CdValueType "NR", assigning "42"
			// stores 42, while assigning "4.5" throws a FormatException; a null input gives the
			// Convert default, such as 0 for "FL" and "NR" or false for "BIT".
			set
			{
				if (String.IsNullOrEmpty(this.CdValueType))
                    throw new GenericException(App.Instance.Lang.GetTranslation("Unable to set variable {0}-{1} value before setting the value type", this.IdModelRev, this.IdVariable),"$000 000 000 310");
				switch (this.CdValueType)
				{
					case "TX": this.TxValue = Convert.ToString(value); break;
					case "FL": this.FlValue = Convert.ToDouble(value); break;
					case "DT": this.DtValue = Convert.ToDateTime(value); break;
					case "NR": this.NrValue = Convert.ToInt32(value); break;
					// A null becomes Guid.Empty, but any non-null value must already be a Guid,
					// because a string or other type fails this cast.
					case "UI": this.UiValue = (value == null ? Guid.Empty : (Guid)value); break;
					// Stores the given array itself rather than a copy, so later changes made
					// through the caller's reference show up here too.
					case "IM": this.ImValue = (byte[])value; break;
					case "BIT": this.BitValue = Convert.ToBoolean(value); break;
					default: throw new GenericException(App.Instance.Lang.GetTranslation("Invalid CdValType '{0}' for variable {1}", this.CdValueType, this.IdVariable),"$000 000 000 311");
				}
			}
		}

		/// <summary>
		/// Cache for ModelVar; assigning it through the setter supplies the model variable directly
		/// and avoids the database query on the next read.
		/// </summary>
		private ModelVariable _ModelVar = null;
		public ModelVariable ModelVar
		{
			set
			{
				_ModelVar = value;
			}
			get
			{
				// The cache is filled once and is not refreshed when IdModelRev or IdVariable
				// change later; if the lookup returns null, the next read queries again.
				if (_ModelVar == null)
				{
					_ModelVar = ModelVariable.GetModelVariable(this.IdModelRev, this.IdVariable);
				}
				return _ModelVar;
			}
		}
		#endregion


		/// <summary>
		/// Copies every mapped column into a new object, but _ChangeStatus keeps its empty default
		/// and the cached ModelVar is not carried over, so the clone loads its model variable again
		/// on first use.
		/// </summary>
		public InstanceVariable Clone()
		{
			InstanceVariable iv = new InstanceVariable();
			//copy of all the other values
			iv.IdUsInsert = this.IdUsInsert;
			iv.IdUsUpdate = this.IdUsUpdate;
			iv.DtInsert = this.DtInsert;
			iv.DtUpdate = this.DtUpdate;
			iv.UiSync = this.UiSync;
			iv.IdStep = this.IdStep;
			iv.UiInstance = this.UiInstance;
			iv.IdModelRev = this.IdModelRev;
			iv.IdVariable = this.IdVariable;
			iv.CdVarKey = this.CdVarKey;
			iv.PrIndex = this.PrIndex;
			iv.PrRow = this.PrRow;
			iv.CdName = this.CdName;
			iv.CdValueType = this.CdValueType;
			// Only the array reference is copied, so the clone and the original share the same
			// image bytes.
			iv.ImValue = this.ImValue;
			iv.NrValue = this.NrValue;
			iv.TxValue = this.TxValue;
			iv.DtValue = this.DtValue;
			iv.FlValue = this.FlValue;
			iv.UiValue = this.UiValue;
			iv.BitValue = this.BitValue;


			return iv;
		}
	}
	#endregion

}
