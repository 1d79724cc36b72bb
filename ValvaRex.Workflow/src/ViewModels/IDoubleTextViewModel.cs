using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// IViewModel di DoubleText
    /// </summary>
    public interface IDoubleTextViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        /// <summary>
        /// Valore corrente
        /// </summary>
        double? CurrentTextValue { get; }

        /// <summary>
        /// Imposta il valore corrente
        /// </summary>
        /// <param name="textValue">Valore</param>
        Task SetTextValue(double? textValue);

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
