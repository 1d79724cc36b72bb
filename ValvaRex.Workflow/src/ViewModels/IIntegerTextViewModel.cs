using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.BaseModel;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// IViewModel di IntegerText
    /// </summary>
    public interface IIntegerTextViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        /// <summary>
        /// Valore corrente
        /// </summary>
        int? CurrentTextValue { get; }

        /// <summary>
        /// Imposta il valore corrente
        /// </summary>
        /// <param name="textValue">Valore</param>
        Task SetTextValue(int? textValue);

        /// <summary>
        /// Whether the value can be scanned instead of typed.
        /// </summary>
        bool AllowScan { get; }

        /// <summary>
        /// Fixed planning flag, as on the other view models.
        /// </summary>
        bool IsFixedPlanning { get; }
    }
}
