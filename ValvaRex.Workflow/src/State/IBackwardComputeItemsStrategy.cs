namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Compute strategy for the return to a visited step: only the items the user cannot have set are computed again.
    /// </summary>
    internal interface IBackwardComputeItemsStrategy : IComputeItemsStrategy
    {
    }
}
