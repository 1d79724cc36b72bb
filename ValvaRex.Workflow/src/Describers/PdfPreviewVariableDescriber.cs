/*
 * Describes a PDF preview variable by passing its ten identity and display arguments straight to
 * the base describer and adding no state. It acts as a factory: each builder method returns a new
 * builder wrapping this instance, and GetEmptyDataContainerVariable builds a container from Name
 * and the GetValvaRexValue forms of InputType and ValueType.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.DocumentModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers {
    /// <summary>
    /// Describes a PDF preview field. It adds no settings of its own beyond the base describer.
    /// </summary>
    internal class PdfPreviewVariableDescriber : VariableDescriber, IPdfPreviewVariableDescriber {
        public PdfPreviewVariableDescriber(
            System.Int64 idModelRevision,
            System.Int64 idStep,
            System.Int64 idVariable,
            InputTypes inputType,
            string label,
            string name,
            bool mandatory,
            int order,
            ValueTypes valueType,
            VisibleCondition.ConditionFormula visibleCondition) :
            base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
        }

        /// <summary>
        /// A new builder is created on every call, holding this describer; nothing is cached
        /// between calls.
        /// </summary>
        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            return new PdfPreviewAgendaItemBuilder(this);
        }


        /// <summary>
        /// The container has no preset value slots.
        /// </summary>
        public override DataContainerVariable GetEmptyDataContainerVariable() {
            // The converted input and value types are taken from the base describer each time, so
            // the container always matches the describer it came from.
            return new DataContainerVariable(Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue());
        }

        public override IItemBuilder GetItemBuilder() {
            return new PdfPreviewItemBuilder(this);
        }
    }
}
