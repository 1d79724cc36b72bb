namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Describes a PDF preview variable.
    /// </summary>
    internal interface IPdfPreviewVariableDescriber :
        IVariableDescriber,
        IAlwaysCalculatedVariableDescriber
    {
    }
}
