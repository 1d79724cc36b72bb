/*
 * Describes a label variable in a model step. The constructor passes the shared identity and
 * display settings to VariableDescriber and keeps only a GUI mode and a default-value formula of
 * its own. The describer then acts as a factory: it passes itself to a LabelItemBuilder or a
 * LabelAgendaItemBuilder, and it produces an empty DataContainerVariable for its variable name.
 */
using System;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.DocumentModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers {
    internal class LabelVariableDescriber : VariableDescriber, ILabelVariableDescriber {
        private readonly GuiModeValues _GuiMode;
        private readonly FormulaDefinition _DefaultValueFormula;

        public LabelVariableDescriber(
            Int64 idModelRevision, 
            Int64 idStep, 
            Int64 idVariable, 
            InputTypes inputType,
            String label, 
            String name, 
            Boolean mandatory,
            Int32 order, 
            ValueTypes valueType,
            GuiModeValues guiMode,
            VisibleCondition.ConditionFormula visibleCondition,
            FormulaDefinition defaultValueFormula) :
            base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
            _DefaultValueFormula = defaultValueFormula;
            _GuiMode = guiMode;
        }

        public FormulaDefinition DefaultValueFormula {
            get {
                return _DefaultValueFormula;
            }
        }

        public GuiModeValues GuiMode {
            get {
                return _GuiMode;
            }
        }

        public override IItemBuilder GetItemBuilder() {
            return new LabelItemBuilder(this);
        }

        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            return new LabelAgendaItemBuilder(this);
        }

        /// <summary>
        /// Unlike the list and photo describers, this sets no Values slots, so the returned
        /// container holds only the name, input type and value type.
        /// </summary>
        public override DataContainerVariable GetEmptyDataContainerVariable() {
            return new DataContainerVariable(Name, this.InputType.GetValvaRexValue(), this.ValueType.GetValvaRexValue());    
        }
    }
}
