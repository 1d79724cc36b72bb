namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// A variable computed again on every visit of its step, also when going back, because its
    /// value is rebuilt from the current data (PDF preview, user list searcher).
    /// </summary>
    internal interface IAlwaysCalculatedVariableDescriber :
        IVariableDescriber
    {
    }
}
