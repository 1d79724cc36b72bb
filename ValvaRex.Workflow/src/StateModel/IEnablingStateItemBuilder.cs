namespace ValvaRex.Workflow.StateModel
{
    /// <summary>
    /// Creates the enabling state item of one variable.
    /// </summary>
    interface IEnablingStateItemBuilder : IStateItemBuilder
    {
    }
}
