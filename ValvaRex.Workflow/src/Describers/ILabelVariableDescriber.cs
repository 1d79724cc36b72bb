namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Describes a label variable.
    /// </summary>
    internal interface ILabelVariableDescriber :
        IDefaultValuedVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
    }
}
