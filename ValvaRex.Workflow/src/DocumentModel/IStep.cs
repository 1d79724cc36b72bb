namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A normal first-level step: its own items and user lists.
    /// </summary>
    internal interface IStep : ICommonStep, IFirstLevelStep
    {
    }
}
