/*
 * Text field view model exposing the current string with an awaited setter, scan and print
 * permissions, a line count and a fixed-planning flag.
 */
using System.Threading.Tasks;

using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    public interface IStringTextViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        string CurrentTextValue { get; }

        Task SetTextValue(string textValue);

        bool AllowScan { get; }

        bool AllowPrint { get; }

        int TextLines { get; }

        bool IsFixedPlanning { get; }
    }
}
