using System;
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// IViewModel di Customer
    /// </summary>
    public interface ICustomerViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged, IAdditionalDataRelatedViewModel
    {
        /// <summary>
        /// Uid dell'entità selezionata
        /// </summary>
        Guid? CurrentUiEntityRevision { get; }

        /// <summary>
        /// Imposta l'uid dell'elemento selezionato
        /// </summary>
        /// <param name="uiEntityRevision">Uid, null in caso di deselezione</param>
        Task SetUiEntityRevision(Guid? uiEntityRevision);

        /// <summary>
        /// Restituisce la ragione sociale del cliente
        /// </summary>
        string BusinessName { get;}

        /// <summary>
        /// Restituisce il codice del cliente
        /// </summary>
        string Code { get;}

        /// <summary>
        /// Restituisce primo indirizzo inserito a scelta tra (domicilio,residenza,sede)
        /// </summary>
        string Address { get; }

        /// <summary>
        /// Fixed planning flag, as on the other view models.
        /// </summary>
        bool IsFixedPlanning { get; }

        /// <summary>
        /// Filter together with its data container for choosing the customer.
        /// </summary>
        IFilterData FilterData { get; }
    }
}
