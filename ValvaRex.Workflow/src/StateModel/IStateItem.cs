using ValvaRex.Workflow.BaseModel;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.StateModel
{
    /// <summary>
    /// Stato di una variabile dello step
    /// </summary>
    interface IStateItem : IBaseItem, IAsyncNotifyPropertyChanged
    {
        /// <summary>
        /// Hides the base Clone so the copy is returned as a state item.
        /// </summary>
        new IStateItem Clone();
    }
}
