/*
 * Root of every item value type; each exposes Clone returning an IItemValue.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IItemValue
    {
        IItemValue Clone();
    }
}
