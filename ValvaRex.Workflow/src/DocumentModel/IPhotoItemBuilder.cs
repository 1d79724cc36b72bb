namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds photo items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IPhotoItemBuilder : IItemBuilder
    {
    }
}
