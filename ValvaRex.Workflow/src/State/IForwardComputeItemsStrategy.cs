namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Compute strategy for the first visit of a step: every item is computed.
    /// </summary>
    internal interface IForwardComputeItemsStrategy : IComputeItemsStrategy
    {
    }
}
