using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.BaseModel
{
    /// <summary>
    /// Common shape of an item placed in a filtered collection: its describer plus a position.
    /// </summary>
    internal interface IBaseItem
    {
        IVariableDescriber VariableDescriber { get; }
        int Index { get; }
    }
}
