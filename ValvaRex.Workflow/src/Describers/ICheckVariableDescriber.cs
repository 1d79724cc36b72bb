namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Describes a check box variable.
    /// </summary>
    internal interface ICheckVariableDescriber :
        IDefaultValuedVariableDescriber,
        IRecomputingEnablerVariableDescriber,
        IGuiModeSettableVariableDescriber,
        IFormattableVariableDescriber
    {
    }
}
