/*
 * Read-only definition of one variable in a model revision, tied to a step and carrying an order,
 * a label, value-type and input-type codes, and formula texts.
 */
namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IModelVariable
    {
        long IdModelRev { get; }

        long IdVariable { get; }

        long IdStep { get; }

        string CdName { get; }

        int PrOrder { get; }

        string TxLabel { get; }

        string CdValueType { get; }

        string CdInputType { get; }

        bool IsMandatory { get; }

        bool IsRepeater { get; }

        /// <summary>
        /// CdListItems, TxListQuery and TxFilterCategories come through as plain strings, and this
        /// contract leaves them unparsed.
        /// </summary>
        string CdListItems { get; }

        string TxListQuery { get; }

        string TxVisibleCondition { get; }

        string TxValueFormula { get; }

        string TxParams { get; }

        string TxFilterCategories { get; }

        string TxFormatFormula { get; }
    }
}
