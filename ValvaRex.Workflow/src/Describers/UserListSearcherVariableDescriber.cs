/*
 * Describes a variable that selects an item from a user list. It stores two list formulas,
 * visibility and searchability parameter objects, and two flags, all set once by the constructor
 * and returned by read-only properties. GetItemBuilder creates a searcher item builder bound to
 * this instance. GetAgendaItemBuilder always throws, so callers must not ask this kind of variable
 * for an agenda item. GetEmptyDataContainerVariable pre-creates eighteen null slots: list code,
 * item code, three each of text, numeric, integer, date and bit values, and the available items.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.Params;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.StateModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Only IUserListSearcherVariableDescriber is declared here. A type test for
    /// IRecomputingEnablerVariableDescriber will not match this class, even though it has an
    /// IsRecomputingEnabler property.
    /// </summary>
    internal class UserListSearcherVariableDescriber : VariableDescriber, IUserListSearcherVariableDescriber
    {
        private readonly FormulaDefinition _UserListFormula;
        private readonly FormulaDefinition _UserListFilterFormula;
        private readonly UserListSearcherParamsVisibility _UserListSearcherParamsVisibility;
        private readonly bool _IsRecomputingEnabler;
        private readonly bool _IsUserListSearcherAutoValue;
        private readonly UserListSearcherParamsSearchability _UserListSearcherParamsSearchability;

        /// <summary>
        /// The two flags are adjacent bool parameters, recomputing enabler first and auto value
        /// second, so swapping them at a call site compiles unnoticed. The same holds for the two
        /// FormulaDefinition parameters, list formula first and filter second.
        /// </summary>
        public UserListSearcherVariableDescriber(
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
            bool isRecomputingEnabler,
            bool isUserListSearcherAutoValue,
            FormulaDefinition userListFormula,
            FormulaDefinition userListFilterFormula,
            UserListSearcherParamsVisibility userListSearcherParamsVisibility,
            UserListSearcherParamsSearchability userListSearcherParamsSearchability
        ) : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition)
        {
            this._IsRecomputingEnabler = isRecomputingEnabler;
            this._IsUserListSearcherAutoValue = isUserListSearcherAutoValue;
            this._UserListFormula = userListFormula;
            this._UserListFilterFormula = userListFilterFormula;
            this._UserListSearcherParamsVisibility = userListSearcherParamsVisibility;
            this._UserListSearcherParamsSearchability = userListSearcherParamsSearchability;
        }

        public FormulaDefinition UserListFormula
        {
            get
            {
                return this._UserListFormula;
            }
        }

        public FormulaDefinition UserListFilterFormula
        {
            get
            {
                return this._UserListFilterFormula;
            }
        }

        public UserListSearcherParamsVisibility UserListSearcherParamsVisibility
        {
            get
            {
                return this._UserListSearcherParamsVisibility;
            }
        }

        public bool IsRecomputingEnabler
        {
            get
            {
                return this._IsRecomputingEnabler;
            }
        }

        public bool IsUserListSearcherAutoValue
        {
            get
            {
                return this._IsUserListSearcherAutoValue;
            }
        }

        public UserListSearcherParamsSearchability UserListSearcherParamsSearchability
        {
            get
            {
                return this._UserListSearcherParamsSearchability;
            }
        }

        /// <summary>
        /// This describer has no agenda form; any caller that builds agenda items for every
        /// variable must skip this kind or catch the exception.
        /// </summary>
        public override IAgendaItemBuilder GetAgendaItemBuilder()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The nested initializer Values = { ... } does not replace the collection. It calls the
        /// indexer on the Values the constructor already created, once per key. Each key is
        /// therefore added or overwritten with null, and a repeated key would simply be
        /// overwritten.
        /// </summary>
        public override DataContainerVariable GetEmptyDataContainerVariable()
        {
            return new DataContainerVariable(this.Name, this.InputType.GetValvaRexValue(), this.ValueType.GetValvaRexValue())
            {
                Values = {
                    [KeyTypes.UserListCode] = null,
                    [KeyTypes.UserListItemCode] = null,
                    [KeyTypes.Text1] = null,
                    [KeyTypes.Text2] = null,
                    [KeyTypes.Text3] = null,
                    [KeyTypes.Numeric1] = null,
                    [KeyTypes.Numeric2] = null,
                    [KeyTypes.Numeric3] = null,
                    [KeyTypes.Integer1] = null,
                    [KeyTypes.Integer2] = null,
                    [KeyTypes.Integer3] = null,
                    [KeyTypes.Date1] = null,
                    [KeyTypes.Date2] = null,
                    [KeyTypes.Date3] = null,
                    [KeyTypes.Bit1] = null,
                    [KeyTypes.Bit2] = null,
                    [KeyTypes.Bit3] = null,
                    [KeyTypes.AvailableItems] = null
                }
            };
        }

        /// <summary>
        /// Each call creates a new searcher builder bound to this describer.
        /// </summary>
        public override IItemBuilder GetItemBuilder()
        {
            return new UserListSearcherItemBuilder(this);
        }
    }
}
