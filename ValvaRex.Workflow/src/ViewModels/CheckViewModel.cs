/*
 * Presents one workflow variable as a check box whose boolean is kept in a field and mirrored into
 * the shared check item. SetCheck writes through SetValue to the item, and a Value change raised
 * by the item calls SetCheck again, where the equality check stops the repeat. Initialize copies
 * the stored value in only while the field is enabled, and Validate requires true when the
 * variable is mandatory.
 */
using System.ComponentModel;
using ValvaRex.Workflow.Exceptions;
using System.Threading.Tasks;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.StateModel;
using System.Runtime.CompilerServices;
using Conditions;
using static Conditions.Condition;
using ValvaRex.Workflow.DocumentModel;

namespace ValvaRex.Workflow.ViewModels
{
    class CheckViewModel : WorkflowViewModel, ICheckViewModel
    {
        /// <summary>
        /// Defaults to false, which is also the value a disabled field keeps after Initialize.
        /// </summary>
        private bool _CurrentCheck;
        private readonly ICheckItem _CheckItem;
        private readonly ICheckAgendaItem _CheckAgendaItem;

        /// <summary>Inizializza una nuova istanza della classe <see cref="CheckViewModel"/>.</summary>
        public CheckViewModel(IEnablingStateItem enablingStateItem, ICheckItem checkItem, ICheckAgendaItem checkAgendaItem)
            : base(checkItem.VariableDescriber, enablingStateItem)
        {
            Requires<ICheckAgendaItem>(checkAgendaItem, nameof(checkAgendaItem)).IsNotNull();
            Requires<ICheckItem>(checkItem, nameof(checkItem)).IsNotNull();

            // A describer of another type makes this null, and reading GuiMode below then throws a
            // NullReferenceException.
            var describer = checkItem.VariableDescriber as ICheckVariableDescriber;
            _CheckItem = checkItem;
            _CheckAgendaItem = checkAgendaItem;
            // Each assignment replaces any handler already set on the item.
            _CheckItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;
            InitializeGuidModeProperty(describer.GuiMode, checkAgendaItem);
        }

        /// <summary>
        /// Inizializza il vw
        /// </summary>
        public override async Task Initialize()
        {
            await InitializeField(_CheckItem.Value);
        }

        /// <summary>
        /// Ottiene lo stato corrente di check.
        /// </summary>
        public bool CurrentCheck => _CurrentCheck;

        /// <summary>
        /// Imposta il check
        /// </summary>
        /// <param name="check">Il check</param>
        public async Task SetCheck(bool check)
        {
            // Unchecking is allowed on a disabled field; only setting true throws. The
            // non-short-circuit & gives the same result as && for two booleans.
            if (!IsEnabled & check)
                throw new System.InvalidOperationException();
            // Writes and notifies only on a real change, which stops the repeated call coming back
            // from the item's Value change.
            if (_CurrentCheck != check)
            {
                await SetValue(check);
                await NotifyPropertyChanged(nameof(CurrentCheck));
                // Other view models are re-evaluated only when the describer is marked as a
                // recomputing enabler.
                if ((_CheckItem.VariableDescriber as Describers.ICheckVariableDescriber).IsRecomputingEnabler)
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
            }
        }

        /// <summary>
        /// Restituisce una copia dello stato corrente.
        /// </summary>
        /// <returns>Una copia dello stato corrente</returns>
        public override IItem GetCurrentItem()
        {
            return _CheckItem.Clone();
        }

        /// <summary>
        /// Valida i dati
        /// </summary>
        public override IViewModelValidationInfo Validate()
        {
            // An unchecked mandatory field fails only while enabled; the message uses the label,
            // or the name when the label is null.
            if (IsMandatory && IsEnabled && _CurrentCheck == false)
                return new ViewModelNotValidValidationInfo(
                    _CheckItem.VariableDescriber.Name,
                    _CheckItem.VariableDescriber.Label,
                    _CheckItem.VariableDescriber.IdVariable,
                    _CheckItem.VariableDescriber.IdStep,
                    _CheckItem.VariableDescriber.IdModelRevision,
                    new IViewModelValidationError[] {
                        new ViewModelValidationError(ValidationMessages.IsMandatory,
                        string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory],
                        _CheckItem.VariableDescriber.Label ?? _CheckItem.VariableDescriber.Name))
                        });

            else
                return new ViewModelValidValidationInfo(
                    _CheckItem.VariableDescriber.Name,
                    _CheckItem.VariableDescriber.Label,
                    _CheckItem.VariableDescriber.IdVariable,
                    _CheckItem.VariableDescriber.IdStep,
                    _CheckItem.VariableDescriber.IdModelRevision);
        }

        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // With no handler attached, no notification is sent.
            if (AsyncPropertyChanged != null)
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            // A stored value that turns true while the field is disabled makes SetCheck throw
            // here.
            if (args.PropertyName == "Value")
                await SetCheck(_CheckItem.Value.Value);
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "Value")
                await NotifyPropertyChanged(nameof(IsEnabled));
        }

        private async Task InitializeField(ICheckItemValue checkItemValue)
        {
            if (IsEnabled)
            {
                await SetValue(checkItemValue.Value);
                await Task.FromResult(0);
            }
        }

        private async Task SetValue(bool check)
        {
            // The field is set before the item, so a handler run by the item's update already sees
            // the new state.
            _CurrentCheck = check;

            await _CheckItem.SetValue(new CheckItemValue(check));
        }

        /// <summary>
        /// Nessuna operazione richiesta per il passaggio successivo.
        /// </summary>
        public override Task NextCommandAsync()
        {
            // The next step needs no work from this view model, so a completed task is returned.
            return Task.FromResult(0);
        }
    }
}
