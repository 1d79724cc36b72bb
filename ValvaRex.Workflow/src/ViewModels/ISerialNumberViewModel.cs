/*
 * Serial number field view model holding a proposed and a current serial number plus a validation
 * status and message; the value changes through the awaited SetSerialNumber.
 */
using System.Threading.Tasks;

using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    public interface ISerialNumberViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        bool IsFixedPlanning { get; }

        bool IsLinkedToQuickSerialNumber { get; }

        string ProposedSerialNumber { get; }

        string CurrentSerialNumber { get; }

        /// <summary>
        /// Nullable, so an absent status is distinct from every OnValidateStatus value.
        /// </summary>
        OnValidateStatus? ValidationStatus { get; }

        string ValidationMessage { get; }

        Task SetSerialNumber(string serialNumber);
    }
}
