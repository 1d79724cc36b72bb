/*
 * Presents the text of a label item and keeps it in step with that item. The text is read once at
 * construction, refreshed by Initialize when enabled, and replaced whenever the item raises a
 * Value change. Enabling-state changes only raise IsEnabled, and Validate never reports an error.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.Infrastructure;
using System.Runtime.CompilerServices;

namespace ValvaRex.Workflow.ViewModels
{
    internal class LabelViewModel : WorkflowViewModel, ILabelViewModel
    {
        private string _CurrentText;
        private readonly ILabelItem _LabelItem;
        private readonly ILabelAgendaItem _AgendaLabelItem;

        public LabelViewModel(IEnablingStateItem enablingStateItem, ILabelItem labelItem, ILabelAgendaItem agendaLabelItem) : base(labelItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires<ILabelItem>(labelItem, nameof(labelItem)).IsNotNull();
            Condition.Requires<ILabelAgendaItem>(agendaLabelItem, nameof(agendaLabelItem)).IsNotNull();

            var labelItemDescriber = labelItem.VariableDescriber as ILabelVariableDescriber;

            _LabelItem = labelItem;
            _AgendaLabelItem = agendaLabelItem;

            // Reading the text here gives CurrentText a value before Initialize runs, and keeps
            // one for disabled labels.
            _CurrentText = _LabelItem.Value.Value;
            
            _LabelItem.AsyncPropertyChanged = OnCurrentItemValueChange;

            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

            this.InitializeGuidModeProperty(labelItemDescriber.GuiMode, null);
        }

        public override async Task Initialize()
        {
            await this.InitializeField(_LabelItem.Value);
            await Task.FromResult(0);
        }

        private async Task InitializeField(ILabelItemValue value)
        {
            // A disabled label keeps the text read by the constructor.
            if (IsEnabled)
            {
                _CurrentText = value.Value;
                await this.NotifyPropertyChanged(nameof(CurrentText));
            }

        }
        public string CurrentText
        {
            get
            {
                return _CurrentText;
            }
        }


        public override IItem GetCurrentItem()
        {
            return _LabelItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // Always valid: no check is made on the label's value.
            return new ViewModelValidValidationInfo(
                _LabelItem.VariableDescriber.Name,
                _LabelItem.VariableDescriber.Label,
                _LabelItem.VariableDescriber.IdVariable,
                _LabelItem.VariableDescriber.IdStep,
                _LabelItem.VariableDescriber.IdModelRevision
            );
        }

        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Nothing is raised until a listener is assigned, and callers await that listener.
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(ILabelItem.Value))
            {
                // Every Value change replaces the text, whether or not the label is enabled.
                _CurrentText = _LabelItem.Value.Value;
                await NotifyPropertyChanged(nameof(this.CurrentText));
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(IEnablingStateItem.Value))
            {
                // Only IsEnabled is raised; the text stays as it is.
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        public override Task NextCommandAsync()
        {
            // There is no step action here, so this returns an already completed task.
            return Task.FromResult(0);
        }
    }
}
