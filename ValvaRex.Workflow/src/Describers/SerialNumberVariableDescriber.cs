/*
 * Describes a serial number variable. The base describer holds the shared identity and visibility
 * arguments, and this class keeps a display mode, a recomputing flag and four formulas: default
 * value, user list selector, user list filter and validation. On request it hands itself to a new
 * SerialNumberItemBuilder or SerialNumberAgendaItemBuilder. It also builds an empty data container
 * whose only preset key is KeyTypes.Value.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.DocumentModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers {
    /// <summary>
    /// Describes a serial number field. On top of the default value and user list formulas it
    /// carries a validation formula. The _AllowScan field is declared, but no constructor argument
    /// or property feeds it.
    /// </summary>
    internal class SerialNumberVariableDescriber : VariableDescriber, ISerialNumberVariableDescriber {
        private readonly bool _AllowScan;
        private readonly GuiModeValues _GuiMode;
        private readonly bool _IsRecomputingEnabler;
        private readonly FormulaDefinition _DefaultValueFormula;
        private readonly FormulaDefinition _UserListSelectorFormula;
        private readonly FormulaDefinition _ValidateFormula;
        private readonly FormulaDefinition _UserListFilterFormula;

        /// <summary>
        /// There are sixteen arguments, and the four FormulaDefinition arguments come in a row:
        /// default value, selector, validate, filter. Callers must keep that order, because a swap
        /// still compiles.
        /// </summary>
        public SerialNumberVariableDescriber(
            System.Int64 idModelRevision,
            System.Int64 idStep,
            System.Int64 idVariable,
            InputTypes inputType,
            string label,
            string name,
            bool mandatory,
            int order,
            ValueTypes valueType, 
            VisibleCondition.ConditionFormula visibleCondition,
            bool isRecomputingEnabler,
            GuiModeValues guiMode,
            FormulaDefinition defaultValueFormula, 
            FormulaDefinition userListSelectorFormulaForAutoCompile,
            FormulaDefinition validateFormula, 
            FormulaDefinition userListFilterFormulaForAutoCompile) :
            base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
            // Each readonly field is assigned once here, so neither these references nor the flags
            // can be reassigned after construction.
            _GuiMode = guiMode;
            _IsRecomputingEnabler = isRecomputingEnabler;
            _DefaultValueFormula = defaultValueFormula;
            _ValidateFormula = validateFormula;
            _UserListSelectorFormula = userListSelectorFormulaForAutoCompile;
            _UserListFilterFormula = userListFilterFormulaForAutoCompile;
        }

        public GuiModeValues GuiMode {
            get {
                return _GuiMode;
            }
        }

        public bool IsRecomputingEnabler {
            get {
                return _IsRecomputingEnabler;
            }
        }

        public FormulaDefinition DefaultValueFormula {
            get {
                return _DefaultValueFormula;
            }
        }

        public FormulaDefinition AutoCompileUserListSelectorFormula {
            get {
                return _UserListSelectorFormula;
            }
        }

        /// <summary>
        /// Unlike the selector and filter formulas, validation has no ForAutoCompile parameter or
        /// AutoCompile property name.
        /// </summary>
        public FormulaDefinition ValidateFormula {
            get {
                return _ValidateFormula;
            }
        }

        public FormulaDefinition AutoCompileUserListFilterFormula {
            get {
                return _UserListFilterFormula;
            }
        }

        public override IItemBuilder GetItemBuilder() {
            return new SerialNumberItemBuilder(this);
        }

        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            return new SerialNumberAgendaItemBuilder(this);
        }

        /// <summary>
        /// The value is held in a single Computed slot, matching the repeater formula containers
        /// rather than a dedicated serial key.
        /// </summary>
        public override DataContainerVariable GetEmptyDataContainerVariable() {
            // The preset key is KeyTypes.Value, the same single key the photo, signature and
            // repeater describers use. Code that reads one value can therefore look it up under
            // that key for all of them.
            return new DataContainerVariable(Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()) {
                Values = {
                  [KeyTypes.Value] = null
              }
            };
        }
    }
}
