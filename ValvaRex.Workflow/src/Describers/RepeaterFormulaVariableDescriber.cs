/*
 * Describes repeater variables driven by a FormulaValues setting. The abstract base stores the
 * formula and supplies the item builder. It leaves the agenda builder and the empty data container
 * to two concrete kinds: one linked to another variable through a nullable numeric reference, a
 * name and a key, and one linked to a step through a step number. Both kinds return an empty
 * container with one null value slot.
 */
using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.DocumentModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers {
    internal abstract class RepeaterFormulaVariableDescriber : VariableDescriber, IRepeaterFormulaVariableDescriber {
        private readonly FormulaValues _Formula;

        /// <summary>
        /// These are redeclared as abstract overrides, so each subclass must decide how it behaves
        /// in agenda form and which empty container it produces.
        /// </summary>
        public abstract override IAgendaItemBuilder GetAgendaItemBuilder();
        public abstract override Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable();

        public RepeaterFormulaVariableDescriber(
            System.Int64 idModelRevision,
            System.Int64 idStep, 
            System.Int64 idVariable, 
            InputTypes inputType, 
            String label, 
            String name, 
            Boolean mandatory, 
            Int32 order, 
            ValueTypes valueType,
            VisibleCondition.ConditionFormula visibleCondition,
            FormulaValues formula) : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
            _Formula = formula;
        }

        public FormulaValues Formula {
            get {
                return _Formula;
            }
        }

        /// <summary>
        /// Both subclasses share this: the item builder is built from the describer alone,
        /// whichever kind of reference it carries.
        /// </summary>
        public override IItemBuilder GetItemBuilder() {
            return new RepeaterFormulaItemBuilder(this);
        }
    }

    /// <summary>
    /// Links the repeater to a variable. All three references are stored as given, so any of them
    /// may be null, and nothing here checks that they agree with one another.
    /// </summary>
    internal class RepeaterFormulaVariableLinkedVariableDescriber : RepeaterFormulaVariableDescriber, IRepeaterFormulaVariableLinkedVariableDescriber {
        private readonly int? _VariableReference;
        private readonly string _VariableKeyReference;
        private readonly string _VariableNameReference;

        public RepeaterFormulaVariableLinkedVariableDescriber(
            System.Int64 idModelRevision,
            System.Int64 idStep,
            System.Int64 idVariable,
            InputTypes inputType,
            String label,
            String name,
            Boolean mandatory,
            Int32 order,
            ValueTypes valueType,
            VisibleCondition.ConditionFormula visibleCondition,
            FormulaValues formula,
            int? variableReference,
            string variableNameReference,
            string variableKeyReference) : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition, formula) {
            _VariableReference = variableReference;
            _VariableNameReference = variableNameReference;
            _VariableKeyReference = variableKeyReference;
        }

        public int? VariableReference {
            get {
                return _VariableReference;
            }
        }

        public string VariableKeyReference
        {
            get
            {
                return _VariableKeyReference;
            }
        }

        public string VariableNameReference {
            get {
                return _VariableNameReference;
            }
        }

        /// <summary>
        /// Always throws, because variable-linked repeaters have no agenda form; callers must avoid
        /// this path or handle NotSupportedException.
        /// </summary>
        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets only the KeyTypes.Value slot, to null, through the indexer on the existing Values
        /// collection.
        /// </summary>
        public override Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {
            return new Enums.Formula.Model.DataContainerVariable(Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()) {
                Values = {
                    [KeyTypes.Value] = null
                }
            };
        }
    }

    /// <summary>
    /// Links the repeater to a step. Unlike the variable-linked kind, the reference is a
    /// non-nullable int, so a missing step cannot be expressed.
    /// </summary>
    internal class RepeaterFormulaStepLinkedVariableDescriber : RepeaterFormulaVariableDescriber, IRepeaterFormulaStepLinkedVariableDescriber {
        private readonly int _StepReference;

        public RepeaterFormulaStepLinkedVariableDescriber(
            System.Int64 idModelRevision, 
            System.Int64 idStep, 
            System.Int64 idVariable, 
            InputTypes inputType, 
            String label, 
            String name, 
            Boolean mandatory, 
            Int32 order, 
            ValueTypes valueType,
            VisibleCondition.ConditionFormula visibleCondition,
            FormulaValues formula, 
            int stepReference) : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition, formula) {
            _StepReference = stepReference;
        }

        public int StepReference {
            get {
                return _StepReference;
            }
        }

        /// <summary>
        /// Throws in the same way as the variable-linked kind.
        /// </summary>
        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            throw new NotSupportedException();
        }

        public override Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {
            // Uses the same single null KeyTypes.Value slot as the variable-linked kind, built
            // through the namespace-qualified DataContainerVariable type.
            return new Enums.Formula.Model.DataContainerVariable(Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()) {
                Values = {
                    [KeyTypes.Value] = null
                }
            };
        }
    }
}
