/*
 * Abstract base that holds the ten settings every variable describer shares: model revision, step
 * and variable ids, input and value types, label, name, mandatory flag, order and visible
 * condition. The constructor stores them once, and the properties only read them back. Each
 * subclass must supply its own item builder, agenda item builder and empty data container. The
 * enabling-state builder has a default that wraps this describer and can be overridden.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.StateModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers
{
    internal abstract class VariableDescriber : IVariableDescriber
    {
        /// <summary>
        /// These fields are not readonly. Being private, they are written only by the constructor
        /// below, so a describer's identity does not change after construction.
        /// </summary>
        private long _IdModelRevision;
        private long _IdStep;
        private long _IdVariable;
        private InputTypes _InputType;
        private string _Label;
        private string _Name;
        private bool _Mandatory;
        private int _Order;
        private ValueTypes _ValueType;
        private VisibleCondition.ConditionFormula _VisibleCondition;

        /// <summary>
        /// Abstract factory members; each concrete describer decides how its variable is built,
        /// shown in the agenda and stored empty.
        /// </summary>
        public abstract IItemBuilder GetItemBuilder();

        public abstract IAgendaItemBuilder GetAgendaItemBuilder();

        public abstract DataContainerVariable GetEmptyDataContainerVariable();

        /// <summary>
        /// Although public, this constructor of an abstract class can only run through a derived
        /// constructor. It copies each argument without checking it, so a null label, name or
        /// condition is kept as is.
        /// </summary>
        public VariableDescriber(
            long idModelRevision,
            long idStep,
            long idVariable,
            InputTypes inputType,
            string label,
            string name,
            bool mandatory,
            int order,
            ValueTypes valueType,
            VisibleCondition.ConditionFormula visibleCondition
        )
        {
            this._IdModelRevision = idModelRevision;
            this._IdStep = idStep;
            this._IdVariable = idVariable;
            this._InputType = inputType;
            this._Label = label;
            this._Name = name;
            this._Mandatory = mandatory;
            this._Order = order;
            this._ValueType = valueType;
            this._VisibleCondition = visibleCondition;
        }

        public long IdModelRevision
        {
            get
            {
                return this._IdModelRevision;
            }
        }

        public long IdStep
        {
            get
            {
                return this._IdStep;
            }
        }

        public long IdVariable
        {
            get
            {
                return this._IdVariable;
            }
        }

        public InputTypes InputType
        {
            get
            {
                return this._InputType;
            }
        }

        public string Label
        {
            get
            {
                return this._Label;
            }
        }

        public bool Mandatory
        {
            get
            {
                return this._Mandatory;
            }
        }

        public string Name
        {
            get
            {
                return this._Name;
            }
        }

        public int Order
        {
            get
            {
                return this._Order;
            }
        }

        public ValueTypes ValueType
        {
            get
            {
                return this._ValueType;
            }
        }

        public VisibleCondition.ConditionFormula VisibleCondition
        {
            get
            {
                return this._VisibleCondition;
            }
        }

        /// <summary>
        /// Virtual with a shared default: unless a subclass overrides it, every describer gets an
        /// EnablingStateItemBuilder created for itself on each call.
        /// </summary>
        public virtual IEnablingStateItemBuilder GetEnablingStateItemBuilder()
        {
            return new EnablingStateItemBuilder(this);
        }
    }
}
