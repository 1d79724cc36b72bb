/*
 * Maps rows of WFL04_MODELS_VARIABLES, the input variables defined for a model revision, and
 * exposes their TX_PARAMS text as a key/value dictionary. It does this through a set of ValvaRex
 * parameter interfaces. LoadFromDb fills the mapped fields. The Parameters property parses
 * TxParams with ParamsManager on first access and caches the result in _params. Three static
 * queries load variables in different ways: one by revision and variable id, one by an event's
 * UI_SYNC plus a variable name, and one as the full list for a revision. Each builds SQL text with
 * Q-formatted values and passes it to BObjectList.
 */
using TaltaTor.Core.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValvaRex.Workflows.Parameters;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// A single object serves every listed parameter interface. All of them reach the same
    /// Parameters dictionary, which is parsed from one TxParams string.
    /// </summary>
    [BClass(TableName)]
    public class ModelVariable : BObject, ValvaRex.Workflows.Parameters.IParameters, ValvaRex.Workflows.Parameters.IProductParameters, ValvaRex.Workflows.Parameters.ITextParameters, ValvaRex.Workflows.Parameters.IRepeaterFormulaParameters, ValvaRex.Workflows.Parameters.IListParameters, ValvaRex.Workflows.Parameters.IDateTimeParameters                    
    {          
        public const string ColIdModelRev = "ID_MODEL_REV";
        public const string ColIdVariable = "ID_VARIABLE";
        public const string ColIdStep = "ID_STEP";
        public const string ColCdName = "CD_NAME";
        public const string ColPrOrder = "PR_ORDER";
        public const string ColTxLabel = "TX_LABEL";
        public const string ColCdValueType = "CD_VALUE_TYPE";
        public const string ColIsMultiValue = "IS_MULTI_VALUE";
        public const string ColCdInputType = "CD_INPUT_TYPE";
        public const string ColIsMandatory = "IS_MANDATORY";
        public const string ColIsRepeater = "IS_REPEATER";
        public const string ColCdListItems = "CD_LIST_ITEMS";
        public const string ColTxListQuery = "TX_LIST_QUERY";
        public const string ColTxVisibleCondition = "TX_VISIBLE_CONDITION";
        public const string ColTxValueFormula = "TX_VALUE_FORMULA";
        public const string ColTxValueQuery = "TX_VALUE_QUERY";
        public const string ColTxValueCheck = "TX_VALUE_CHECK";
        public const string ColTxParams = "TX_PARAMS";
        public const string ColTxFilterCategories = "TX_FILTER_CATEGORIES";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";
        public const string ColTxFormatFormula = "TX_FORMAT_FORMULA";

        public const string TableName = "WFL04_MODELS_VARIABLES";

        [BField(ColIdModelRev)]
        public long IdModelRev; // PK && FK -->WFL02_MODELS_REVISIONS

        [BField(ColIdVariable)]
        public long IdVariable; // PK

        /// <summary>
        /// IdStep is marked as part of the key, yet GetModelVariable(long, long) filters only on
        /// revision and variable ids.
        /// </summary>
        [BField(ColIdStep)]
        public long IdStep; // PK

        [BField(ColCdName)]
        public string CdName;

        /// <summary>
        /// PR_ORDER is loaded as an int, but none of the queries here sort by it.
        /// </summary>
        [BField(ColPrOrder)]
        public int PrOrder;

        [BField(ColTxLabel)]
        public string TxLabel;

        [BField(ColCdValueType)]
        public string CdValueType; //FK -.WFL97_VALUE_TYPES

        /// <summary>
        /// IsMultiValue, IsMandatory and IsRepeater are read with GetBoValueBoolean. Which values
        /// count as true or false depends on that helper.
        /// </summary>
        [BField(ColIsMultiValue)]
        public bool IsMultiValue;

        [BField(ColCdInputType)]
        public string CdInputType; //FK -->WFL98_INPUT_TYPES

        [BField(ColIsMandatory)]
        public bool IsMandatory;

        [BField(ColIsRepeater)]
        public bool IsRepeater;

        [BField(ColCdListItems)]
        public string CdListItems; // FK -->WFL06_MODELS_LISTS

        [BField(ColTxListQuery)]
        public string TxListQuery;

        [BField(ColTxVisibleCondition)]
        public string TxVisibleCondition;

        [BField(ColTxValueFormula)]
        public string TxValueFormula;

        [BField(ColTxValueQuery)]
        public string TxValueQuery;

        [BField(ColTxValueCheck)]
        public string TxValueCheck;

        [BField(ColTxParams)]
        public string TxParams;

        [BField(ColTxFilterCategories)]
        public string TxFilterCategories; // FK -->PRD08_PRODUCTS_FILTERS_CATEG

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

        [BField(ColTxFormatFormula)]
        public string TxFormatFormula;


        /// <summary>
        /// This starts as null and is filled once by the Parameters getter. Later changes to
        /// TxParams, or another call to LoadFromDb, do not clear it, so the dictionary keeps the
        /// text parsed on first access.
        /// </summary>
        private Dictionary<string, string> _params = null;
        
        public override void LoadFromDb(IDataReader r)
        {
            this.IdModelRev = GetBoValueLong(r, ColIdModelRev);
            this.IdVariable = GetBoValueLong(r, ColIdVariable);
            this.IdStep = GetBoValueLong(r, ColIdStep);
            this.CdName = GetBoValueString(r, ColCdName);
            this.PrOrder = GetBoValueInteger(r, ColPrOrder);
            this.TxLabel = GetBoValueString(r, ColTxLabel);
            this.CdValueType = GetBoValueString(r, ColCdValueType);
            this.IsMultiValue = GetBoValueBoolean(r, ColIsMultiValue);
            this.CdInputType = GetBoValueString(r, ColCdInputType);
            this.IsMandatory = GetBoValueBoolean(r, ColIsMandatory);
            this.IsRepeater = GetBoValueBoolean(r, ColIsRepeater);
            this.CdListItems = GetBoValueString(r, ColCdListItems);
            this.TxListQuery = GetBoValueString(r, ColTxListQuery);
            this.TxVisibleCondition = GetBoValueString(r, ColTxVisibleCondition);
            this.TxValueFormula = GetBoValueString(r, ColTxValueFormula);
            this.TxValueQuery = GetBoValueString(r, ColTxValueQuery);
            this.TxValueCheck = GetBoValueString(r, ColTxValueCheck);
            this.TxParams = GetBoValueString(r, ColTxParams);
            this.TxFilterCategories = GetBoValueString(r, ColTxFilterCategories);
            this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
            this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            this.UiSync = GetBoValueGuid(r, ColUiSync);
            this.TxFormatFormula = GetBoValueString(r, ColTxFormatFormula);
        }

        public IDictionary<string, string> Parameters
        {
            get
            {
                // The first read after loading parses TxParams, and later reads return the same
                // dictionary instance. A change made to the returned dictionary therefore stays
                // visible to every later caller.
                if( _params == null )
                {
                    _params = ParamsManager.ConvertToParams( this.TxParams );
                }

                return _params;
            }
        }

        /// <summary>
        /// Looks up one variable by revision id and variable id. The result depends on which row
        /// ObjectFromDb picks if more than one matches.
        /// </summary>
        public static ModelVariable GetModelVariable(long idModelRev, long idVariable)
        {
			string s =
				"SELECT MODEL_VAR.* " +
					"FROM WFL04_MODELS_VARIABLES MODEL_VAR " +
					" WHERE MODEL_VAR.ID_MODEL_REV = " + idModelRev.Q() +
					" AND MODEL_VAR.ID_VARIABLE = " + idVariable.Q();

			return BObjectList.ObjectFromDb<ModelVariable>(s);
        }

        /// <summary>
        /// Reaches the variable through the event. The event's UI_SYNC gives its ID_MODEL, that
        /// model's ID_CURRENT_REVISION gives the revision, and the revision's rows are narrowed by
        /// CD_NAME. The model's current revision at query time is used, not one stored on the
        /// event, so a revision change can make the same event resolve to a different variable row.
        /// </summary>
        public static ModelVariable GetModelVariable(Guid eventUi, string CdName)
        {
			string s =
                " SELECT WFL04.* "+
                " FROM WFL04_MODELS_VARIABLES WFL04 " +
                " INNER JOIN WFL01_MODELS WFL01"+
                "       ON  WFL01. ID_CURRENT_REVISION = WFL04.ID_MODEL_REV"+
                "       AND CD_NAME = " + CdName.Q() +
                " INNER JOIN EVT01_EVENTS EVT01"+
                "       ON EVT01.ID_MODEL = WFL01.ID_MODEL" +
                " WHERE  EVT01.UI_SYNC = "+ eventUi.Q();

			return BObjectList.ObjectFromDb<ModelVariable>(s);
        }

		/// <summary>
		/// Returns every variable of the revision, across all its steps. There is no ORDER BY, so
		/// the row order is not fixed.
		/// </summary>
		public static List<ModelVariable> GetModelVariables(long idModelRev)
		{
			string s =
				"SELECT MODEL_VAR.* " +
					"FROM WFL04_MODELS_VARIABLES MODEL_VAR " +
					" WHERE MODEL_VAR.ID_MODEL_REV = " + idModelRev.Q();

			return BObjectList.FromDb<ModelVariable>(s).ToList();
		}
	}
}
