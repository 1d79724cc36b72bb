using System;
using System.Threading.Tasks;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// IViewModel di DateTime
    /// </summary>
    public interface IDateTimeViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        /// <summary>
        /// Data ora corrente
        /// </summary>
        DateTime? CurrentDateTime { get; }

        /// <summary>
        /// Imposta il valore di data ora
        /// </summary>
        /// <param name="dateTime">Data ora</param>
        Task SetDateTime(DateTime? dateTime);

        /// <summary>
        /// Modalità della variabile, indica se l'inserimento è a sola data, o con anche l'ora, o solo l'ora!
        /// </summary>
        DateTimePickerModeValues Mode { get; }
    }
}
