/*
 * Describes a signature variable. The constructor passes ten shared arguments to the base
 * describer and keeps only a display mode. Both builder methods return fresh builders wrapping
 * this instance, and the empty container presets one null entry.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.DocumentModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers {
    /// <summary>
    /// Describes a signature field. It adds only a display mode.
    /// </summary>
    internal class SignatureVariableDescriber : VariableDescriber, ISignatureVariableDescriber {
        private readonly GuiModeValues _GuiMode;

        /// <summary>
        /// Here guiMode comes before visibleCondition, the reverse of the list, product and serial
        /// number describers. A call copied from one of those needs the two arguments reordered,
        /// but the differing types make the compiler catch it.
        /// </summary>
        public SignatureVariableDescriber(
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
            return new SignatureItemBuilder(this);
        }

        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            return new SignatureAgendaItemBuilder(this);
        }

        /// <summary>
        /// It presets a single empty SignatureData slot, so the key exists before signing. The
        /// value stays null until a signature is captured.
        /// </summary>
        public override DataContainerVariable GetEmptyDataContainerVariable() {
            // The entry is keyed KeyTypes.Value rather than a signature-specific key, matching the
            // photo and serial number describers.
            return new DataContainerVariable(Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()) {
                Values = {
                    [KeyTypes.Value] = null
                }
            };
        }
    }
}
