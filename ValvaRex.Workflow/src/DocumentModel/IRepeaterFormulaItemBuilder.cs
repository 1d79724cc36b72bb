namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds repeater formula items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IRepeaterFormulaItemBuilder : IItemBuilder
    {
    }
}
