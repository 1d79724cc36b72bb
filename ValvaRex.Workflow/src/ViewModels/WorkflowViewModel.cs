/*
 * Base for the view model of one workflow variable, exposing order, id, label, name and mandatory
 * flag from its describer. It derives enabled, visible and read-only state from an enabling state
 * item combined with a GUI mode. Subclasses set the mode through one of the
 * InitializeGuidModeProperty overloads and implement Initialize, GetCurrentItem, Validate and
 * NextCommandAsync. They raise change notifications through AsyncPropertyChanged. The view models
 * update handler and the automatic next handler arrive after construction through their setters,
 * and stay null until those are called.
 */
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.StateModel;
using static Conditions.Condition;

namespace ValvaRex.Workflow.ViewModels
{
    internal abstract class WorkflowViewModel : IWorkflowViewModel, IWorkflowViewModelInternal
    {
        private bool _IsVisible;
        private bool _IsReadOnly;       
        protected readonly IEnablingStateItem _EnablingStateItem;
        /// <summary>
        /// Null until SetViewModelsHandler runs; subclasses that notify it depend on that call
        /// happening first.
        /// </summary>
        protected IViewModelsUpdateHandler _ViewModelsHandler;
        protected IAutomaticNextHandler _AutomaticNextHandler;
        private readonly IVariableDescriber _VariableDescriber;

        /// <summary>
        /// Held as a plain delegate; setting AsyncPropertyChanged replaces whatever handler was
        /// there before.
        /// </summary>
        private AsyncPropertyChangedEventHandler _AsyncPropertyChanged;
       
        public WorkflowViewModel(IVariableDescriber variableDescriber, IEnablingStateItem enablingStateItem)
        {
            _VariableDescriber = variableDescriber;
            _EnablingStateItem = enablingStateItem;
        }
        public int Order => _VariableDescriber.Order;

        public long Id => _VariableDescriber.IdVariable;

        public string LabelText => _VariableDescriber.Label;

        public virtual bool IsEnabled => _EnablingStateItem.Value.Value;

        /// <summary>
        /// A disabled variable is always hidden, whatever its GUI mode; when enabled, the mode
        /// decides.
        /// </summary>
        public virtual bool IsVisible
        { 
            get
            {
                if(!_EnablingStateItem.Value.Value)
                    return false;
                return _IsVisible;
            }
        }

        /// <summary>
        /// A disabled variable is always read-only; when enabled, the mode and any fixed-value
        /// agenda item decide.
        /// </summary>
        public virtual bool IsReadOnly
        {
            get
            {
                if(!_EnablingStateItem.Value.Value)
                    return true;  
                return _IsReadOnly;
            }
        }

        public virtual bool IsMandatory => _VariableDescriber.Mandatory;

        public abstract Task Initialize();

        public string VariableName => _VariableDescriber.Name;

        public IVariableDescriber VariableDescriber => _VariableDescriber;

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get => _AsyncPropertyChanged; set => _AsyncPropertyChanged = value; }

        public abstract IItem GetCurrentItem();

        public abstract IViewModelValidationInfo Validate();

        protected void InitializeGuidModeProperty()
        {
            InitializeGuidModeProperty(GuiModeValues.Editable, null);
        }

        /// <summary>
        /// Unknown mode values fall into the Editable case. A fixed-value agenda item then forces
        /// read-only, which also applies to a hidden field while it stays hidden.
        /// </summary>
        protected void InitializeGuidModeProperty(GuiModeValues guiModeValue, IAgendaItem agendaItem)
        {
            switch (guiModeValue)
            {
                case GuiModeValues.Hidden:
                    _IsReadOnly = false;
                    _IsVisible = false;
                    break;
                case GuiModeValues.ReadOnly:
                    _IsReadOnly = true;
                    _IsVisible = true;
                    break;
                case GuiModeValues.Editable:
                default:
                    _IsReadOnly = false;
                    _IsVisible = true;
                    break;
            }

            if (!_IsReadOnly && agendaItem != null && agendaItem.IsFixedValue)
            {
                _IsReadOnly = true;
            }
        }

        /// <summary>
        /// Same mapping as the overload above, without the agenda item check.
        /// </summary>
        protected void InitializeGuidModeProperty(GuiModeValues guiModeValue)
        {
            switch (guiModeValue)
            {
                case GuiModeValues.Hidden:
                    _IsReadOnly = false;
                    _IsVisible = false;
                    break;
                case GuiModeValues.ReadOnly:
                    _IsReadOnly = true;
                    _IsVisible = true;
                    break;
                case GuiModeValues.Editable:
                default:
                    _IsReadOnly = false;
                    _IsVisible = true;
                    break;
            }
        }

        #region Command implementation
        public abstract Task NextCommandAsync();


        /// <summary>
        /// Rejects null; a later call replaces the handler set earlier.
        /// </summary>
        public void SetViewModelsHandler(IViewModelsUpdateHandler viewModelsHandler)
        {
            Requires(viewModelsHandler, nameof(viewModelsHandler)).IsNotNull();
            _ViewModelsHandler = viewModelsHandler;
        }

        public void SetAutomaticNextHandler(IAutomaticNextHandler automaticNextHandler)
        {
            Requires(automaticNextHandler, nameof(automaticNextHandler)).IsNotNull();
            _AutomaticNextHandler = automaticNextHandler;
        }
        #endregion
    }
}
