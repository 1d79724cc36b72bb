namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds customer items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface ICustomerItemBuilder : IItemBuilder
    {
    }
}
