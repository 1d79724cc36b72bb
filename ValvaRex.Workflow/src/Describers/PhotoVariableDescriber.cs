/*
 * Describes a photo variable. It passes the common settings to VariableDescriber, keeps a GUI mode
 * of its own, and serves as the source for PhotoItemBuilder and PhotoAgendaItemBuilder, each of
 * which receives the describer itself.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.DocumentModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers {
    internal class PhotoVariableDescriber : VariableDescriber, IPhotoVariableDescriber {
        private readonly GuiModeValues _GuiMode;

        /// <summary>
        /// Here guiMode comes before visibleCondition, the reverse of the order in
        /// ListVariableDescriber.
        /// </summary>
        public PhotoVariableDescriber(
            System.Int64 idModelRevision,
            System.Int64 idStep,
            System.Int64 idVariable,
            InputTypes inputType,
            string label,
            string name,
            bool mandatory,
            int order,
            ValueTypes valueType,
            GuiModeValues guiMode,
            VisibleCondition.ConditionFormula visibleCondition) :
            base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
            _GuiMode = guiMode;
        }

        public GuiModeValues GuiMode {
            get {
                return _GuiMode;
            }
        }

        public override IItemBuilder GetItemBuilder() {
            return new PhotoItemBuilder(this);
        }

        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            return new PhotoAgendaItemBuilder(this);
        }

        public override DataContainerVariable GetEmptyDataContainerVariable() {
            // Sets a single null entry under KeyTypes.Value through the indexer on the existing
            // Values collection; unlike the list describer, it adds no description or guid slot.
            return new DataContainerVariable(Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()) {
                Values = {
                    [KeyTypes.Value] = null
                }
            };
        }
    }
}
