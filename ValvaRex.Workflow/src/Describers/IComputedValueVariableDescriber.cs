namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// A variable whose value the engine can compute (from a default value or a list formula).
    /// </summary>
    internal interface IComputedValueVariableDescriber :
        IVariableDescriber
    {
    }
}
