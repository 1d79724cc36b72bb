using System.Threading.Tasks;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.BaseModel;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.StateModel
{
    /// <summary>
    /// Stato di una variabile dello step
    /// </summary>
    interface IStateItem<T> : IStateItem where T : IStateItemValue
    {
        /// <summary>
        /// Valore della variabile
        /// </summary>
        T Value { get; }

        /// <summary>
        /// Imposta il valore della variabile
        /// </summary>
        Task SetValue(T value);
    }
}
