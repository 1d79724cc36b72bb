namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Describes a GPS position variable.
    /// </summary>
    internal interface IGpsVariableDescriber :
        IVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
    }
}
