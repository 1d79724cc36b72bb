/*
 * Wraps a PDF-preview workflow item and builds its preview data by passing the item's value to the
 * save-data builder. Initialize builds the data only when the field is enabled. Later Value
 * changes on the item rebuild it and raise a PdfPreviewData change, and enabling changes are
 * relayed as an IsEnabled change. Validation always passes.
 */
using Conditions;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Save;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.ViewModels
{
    internal class PdfPreviewViewModel : WorkflowViewModel, IPdfPreviewViewModel
    {
        private readonly IPdfPreviewItem _PdfPreviewItem;
        private readonly IPdfPreviewAgendaItem _AgendaPdfPreviewItem;
        private readonly IWorkflowSaveDataBuilder _WorkflowSaveDataBuilder;

        /// <summary>
        /// Stays null until Initialize runs while enabled or the item raises a Value change.
        /// </summary>
        private IWorkflowSaveData _WorkflowSaveData;

        public IWorkflowSaveData PdfPreviewData
        {
            get
            {
                return _WorkflowSaveData;
            }
        }

        public PdfPreviewViewModel(IEnablingStateItem enablingStateItem,
            IPdfPreviewItem pdfPreviewItem,
            IPdfPreviewAgendaItem agendaPdfPreviewItem,
            IWorkflowSaveDataBuilder workflowSaveDataBuilder)
            : base(pdfPreviewItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires(pdfPreviewItem, nameof(pdfPreviewItem)).IsNotNull();
            Condition.Requires(agendaPdfPreviewItem, nameof(agendaPdfPreviewItem)).IsNotNull();
            Condition.Requires(workflowSaveDataBuilder, nameof(workflowSaveDataBuilder)).IsNotNull();

            var varDesc = pdfPreviewItem.VariableDescriber;
            _PdfPreviewItem = pdfPreviewItem;
            _AgendaPdfPreviewItem = agendaPdfPreviewItem;
            _WorkflowSaveDataBuilder = workflowSaveDataBuilder;

            //An user can be blocked to change current value (with a fixed current agenda item, IsEnabled will be false and current value will remain equals to the original value)
            _PdfPreviewItem.AsyncPropertyChanged += OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged += OnCurrentEnablingValueChange;

            // Called without a mode or agenda item, unlike list fields.
            InitializeGuidModeProperty();

        }

        public async override Task Initialize()
        {
            // When disabled, PdfPreviewData is left null.
            if (IsEnabled)
            {
               _WorkflowSaveData = await _WorkflowSaveDataBuilder.AppendImagesAsync(_PdfPreviewItem.Value.Value);
            }
        }

        public override IItem GetCurrentItem()
        {
            // Returns a clone so callers cannot change this field's item.
            return _PdfPreviewItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // A preview has no input to check, so it is always reported valid.
            return new ViewModelValidValidationInfo(_PdfPreviewItem.VariableDescriber.Name,
                _PdfPreviewItem.VariableDescriber.Label,
                _PdfPreviewItem.VariableDescriber.IdVariable,
                _PdfPreviewItem.VariableDescriber.IdStep,
                _PdfPreviewItem.VariableDescriber.IdModelRevision);
        }

        /// <summary>
        /// Para notificar el cambio de _WorkflowSaveData
        /// </summary>
        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "Value")
            {
                // This rebuilds the data whether or not the field is enabled, then tells
                // listeners.
                _WorkflowSaveData = await _WorkflowSaveDataBuilder.AppendImagesAsync(_PdfPreviewItem.Value.Value);

                await NotifyPropertyChanged(nameof(PdfPreviewData));
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(IEnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        public override Task NextCommandAsync()
        {
            // Nothing to do when moving to the next step.
            return Task.FromResult(0);
        }
    }
}
