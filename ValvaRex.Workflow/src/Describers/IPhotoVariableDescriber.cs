namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Describes a photo variable.
    /// </summary>
    internal interface IPhotoVariableDescriber :
        IVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
    }
}
