/*
 * Maps rows of WFL05_MODELS_USES. Each row links a center and a model to an item of a given type,
 * with an optional filter type and id, negation and mandatory markers, and free-text parameters.
 * LoadFromDb copies each column through the typed BObject helpers; no query method is defined
 * here.
 */
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// The table constant is named Tabella here rather than TableName, so code that looks for that
	/// name on every business class will not find it on this one.
	/// </summary>
	[BClass(Tabella)]
    public class ModelUse : BObject
    {
        public const string ColIdCenter = "ID_CENTER";
        public const string ColIdModel = "ID_MODEL";
        public const string ColCdItemType = "CD_ITEM_TYPE";
        public const string ColIdItem = "ID_ITEM";
        public const string ColCdFilterType = "CD_FILTER_TYPE";
        public const string ColIdFilter = "ID_FILTER";
        public const string ColIfNot = "IF_NOT";
        public const string ColIfMandatory = "IF_MANDATORY";
        public const string ColTxParams = "TX_PARAMS";

        public const string Tabella = "WFL05_MODELS_USES";

        /// <summary>
        /// All ids in this class are int, while the other model classes read their ids as long.
        /// </summary>
        [BField(ColIdCenter)]
        public int IdCenter;

        [BField(ColIdModel)]
        public int IdModel;

        [BField(ColCdItemType)]
        public string CdItemType;

        [BField(ColIdItem)]
        public int IdItem;

        [BField(ColCdFilterType)]
        public string CdFilterType;

        [BField(ColIdFilter)]
        public int IdFilter;

        /// <summary>
        /// IfNot and IfMandatory are read as integers through GetBoValueInteger rather than as
        /// bool. Callers therefore compare them with numbers, not true and false.
        /// </summary>
        [BField(ColIfNot)]
        public int IfNot;

        [BField(ColIfMandatory)]
        public int IfMandatory;

        [BField(ColTxParams)]
        public string TxParams;

        public override void LoadFromDb(System.Data.IDataReader r)
        {
            this.IdCenter = GetBoValueInteger(r, ColIdCenter);
            this.IdModel = GetBoValueInteger(r, ColIdModel);
            this.CdItemType = GetBoValueString(r, ColCdItemType);
            this.IdItem = GetBoValueInteger(r, ColIdItem);
            this.CdFilterType = GetBoValueString(r, ColCdFilterType);
            this.IdFilter = GetBoValueInteger(r, ColIdFilter);
            this.IfNot = GetBoValueInteger(r, ColIfNot);
            this.IfMandatory = GetBoValueInteger(r, ColIfMandatory);
            this.TxParams = GetBoValueString(r, ColTxParams);
        }
    }
}
