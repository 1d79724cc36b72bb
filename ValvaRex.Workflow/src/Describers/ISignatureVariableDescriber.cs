namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Describes a signature variable.
    /// </summary>
    internal interface ISignatureVariableDescriber :
        IVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
    }
}
