/*
 * Read-only definition of one variable in a model revision. It is keyed by IdModelRev and
 * IdVariable, with the owning IdStep, a name, an order number, a label, value and input type
 * codes, and two flags. Text fields hold list items, a list query, conditions, formulas,
 * parameters and filter categories.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class ModelVariable : IModelVariable
    {
        public long IdModelRev { get; }

        public long IdVariable { get; }

        public long IdStep { get; }

        public string CdName { get; }

        public int PrOrder { get; }

        public string TxLabel { get; }

        public string CdValueType { get; }

        public string CdInputType { get; }

        public bool IsMandatory { get; }

        public bool IsRepeater { get; }

        public string CdListItems { get; }

        public string TxListQuery { get; }

        public string TxVisibleCondition { get; }

        /// <summary>
        /// CdName, CdValueType, IdModelRev, IdVariable and IdStep share their names with properties
        /// of InstanceVariable.
        /// </summary>
        public string TxValueFormula { get; }

        public string TxParams { get; }

        public string TxFilterCategories { get; }

        public string TxFormatFormula { get; }

        /// <summary>
        /// Arguments are stored as given. PrOrder is only a number here: nothing sorts by it or
        /// rejects duplicate orders.
        /// </summary>
        public ModelVariable(long idModelRev, long idVariable, long idStep, string cdName, int prOrder, string txLabel, string cdValueType, string cdInputType, bool isMandatory, bool isRepeater, string cdListItems, string txListQuery, string txVisibleCondition, string txValueFormula, string txParams, string txFilterCategories, string txFormatFormula)
        {
            IdModelRev = idModelRev;
            IdVariable = idVariable;
            IdStep = idStep;
            CdName = cdName;
            PrOrder = prOrder;
            TxLabel = txLabel;
            CdValueType = cdValueType;
            CdInputType = cdInputType;
            IsMandatory = isMandatory;
            IsRepeater = isRepeater;
            CdListItems = cdListItems;
            TxListQuery = txListQuery;
            TxVisibleCondition = txVisibleCondition;
            TxValueFormula = txValueFormula;
            TxParams = txParams;
            TxFilterCategories = txFilterCategories;
            TxFormatFormula = txFormatFormula;
        }
    }
}
