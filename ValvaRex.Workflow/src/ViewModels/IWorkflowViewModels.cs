/*
 * Defines the public contract shared by workflow field view models: order, id, label, variable
 * name and four state flags. An internal extension, visible only inside this assembly, fetches the
 * current item, validates, attaches handlers, initializes and advances.
 */
using System.Threading.Tasks;

using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.State;

namespace ValvaRex.Workflow.ViewModels
{
    public interface IWorkflowViewModel : IAsyncNotifyPropertyChanged
    {
        int Order { get; }

        long Id { get; }

        string LabelText { get; }

        string VariableName { get; }

        bool IsEnabled { get; }

        bool IsVisible { get; }

        bool IsReadOnly { get; }

        bool IsMandatory { get; }
    }

    internal interface IWorkflowViewModelInternal : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        IItem GetCurrentItem();

        IViewModelValidationInfo Validate();

        IVariableDescriber VariableDescriber { get; }

        void SetViewModelsHandler(IViewModelsUpdateHandler viewModelsHandler);

        void SetAutomaticNextHandler(IAutomaticNextHandler automaticNextHandler);
        
        Task Initialize();

        /// <summary>
        /// Initialize and NextCommandAsync both return Task, so callers must await them to observe
        /// completion or exceptions.
        /// </summary>
        Task NextCommandAsync();
    }
}
