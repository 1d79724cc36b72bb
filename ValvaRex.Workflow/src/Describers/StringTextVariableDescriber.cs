/*
 * Describes a free-text string variable of a workflow step. The constructor passes the shared
 * identity and display settings to VariableDescriber. It keeps the text options (line count, scan,
 * print, GUI mode, recomputing flag) and four formula definitions in readonly fields, and the
 * properties return them unchanged. The describer then acts as a factory: GetItemBuilder and
 * GetAgendaItemBuilder each hand this instance to a new text builder.
 * GetEmptyDataContainerVariable builds a container with one Value slot.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.StateModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Besides the base class it declares three describer interfaces, so callers may hold it as the
    /// text, auto-compile or recomputing-enabler kind; the state behind all of them is the fields
    /// below.
    /// </summary>
    internal class StringTextVariableDescriber : VariableDescriber, IStringTextVariableDescriber, IAutoCompileVariableDescriber, IRecomputingEnablerVariableDescriber
    {
        private readonly int _NumberOfLines;
        private readonly bool _AllowScan;
        private readonly bool _AllowPrint;
        private readonly GuiModeValues _GuiMode;
        private readonly bool _IsRecomputingEnabler;
        private readonly FormulaDefinition _DefaultValueFormula;
        /// <summary>
        /// The selector and filter formulas are stored under shorter names than their constructor
        /// parameters and exposed as AutoCompileUserListSelectorFormula and
        /// AutoCompileUserListFilterFormula.
        /// </summary>
        private readonly FormulaDefinition _UserListSelectorFormula;
        private readonly FormulaDefinition _FormatFormula;
        private readonly FormulaDefinition _UserListFilterFormula;

        /// <summary>
        /// The first ten arguments go to the base unchanged. Nothing here checks the formula
        /// arguments, so a null passed in comes back as null from its property.
        /// </summary>
        public StringTextVariableDescriber(
            long idModelRevision,
            long idStep,
            long idVariable,
            InputTypes inputType,
            string label,
            string name,
            bool mandatory,
            int order,
            ValueTypes valueType,
            VisibleCondition.ConditionFormula visibleCondition,
            int numberOfLines,
            bool allowScan,
            bool allowPrint,
            bool isRecomputingEnabler,
            GuiModeValues guiMode,
            FormulaDefinition defaultValueFormula,
            FormulaDefinition userListSelectorFormulaForAutoCompile,
            FormulaDefinition formatFormula,
            FormulaDefinition userListFilterFormulaForAutoCompile
        ) : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition)
        {
            this._NumberOfLines = numberOfLines;
            this._AllowScan = allowScan;
            this._AllowPrint = allowPrint;
            this._GuiMode = guiMode;
            this._IsRecomputingEnabler = isRecomputingEnabler;
            // All four formulas share the type FormulaDefinition, so only argument position tells
            // them apart: default is 16th, selector 17th, format 18th, filter 19th. Swapping two
            // at a call site compiles and silently mixes them up.
            this._DefaultValueFormula = defaultValueFormula;
            this._FormatFormula = formatFormula;
            this._UserListSelectorFormula = userListSelectorFormulaForAutoCompile;
            this._UserListFilterFormula = userListFilterFormulaForAutoCompile;
        }
        public bool AllowScan
        {
            get
            {
                return this._AllowScan;
            }
        }
        public bool AllowPrint
        {
            get
            {
                return this._AllowPrint;
            }
        }
        public GuiModeValues GuiMode
        {
            get
            {
                return _GuiMode;
            }
        }

        public int NumberOfLines
        {
            get
            {
                return this._NumberOfLines;
            }
        }

        public bool IsRecomputingEnabler
        {
            get
            {
                return this._IsRecomputingEnabler;
            }
        }

        public FormulaDefinition DefaultValueFormula
        {
            get
            {
                return this._DefaultValueFormula;
            }
        }

        /// <summary>
        /// Returns the formula received as userListSelectorFormulaForAutoCompile.
        /// </summary>
        public FormulaDefinition AutoCompileUserListSelectorFormula
        {
            get
            {
                return this._UserListSelectorFormula;
            }
        }

        public FormulaDefinition FormatFormula
        {
            get
            {
                return this._FormatFormula;
            }
        }

        public FormulaDefinition AutoCompileUserListFilterFormula
        {
            get
            {
                return this._UserListFilterFormula;
            }
        }

        /// <summary>
        /// Each call creates a new builder bound to this describer, so builders do not share state
        /// through it.
        /// </summary>
        public override IItemBuilder GetItemBuilder()
        {
            return new StringTextItemBuilder(this);
        }

        public override IAgendaItemBuilder GetAgendaItemBuilder()
        {
            return new StringTextAgendaItemBuilder(this);
        }

        /// <summary>
        /// The only key is KeyTypes.Value, and it starts as null.
        /// </summary>
        public override DataContainerVariable GetEmptyDataContainerVariable()
        {
            // The container gets the variable name, plus input and value types converted with
            // GetValvaRexValue. This matches the user-list searcher describer.
            return new DataContainerVariable(this.Name, this.InputType.GetValvaRexValue(), this.ValueType.GetValvaRexValue())
            {
                Values =
                {
                    [KeyTypes.Value] = null
                }
            };
        }
    }
}
