/*
 * Defines the parameters of repeater formula variables: an abstract base keeps the formula value,
 * and two subclasses fill it from Params together with either a variable reference or a step
 * reference. Each subclass's MapValues overwrites every field it owns on each call.
 */
#region using directives

using System;
using Conditions;

#endregion

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public abstract class RepeaterFormulaParams : IParams
    {
        protected FormulaValues _Formula;
        
        public abstract void MapValues(Params parameters);
        
        public FormulaValues Formula
        {
            get { return _Formula; }
        }
    }

    public class RepeaterFormulaVariableLinkedParams : RepeaterFormulaParams
    {
        private int? _VariableReference;
        private string _VariableNameReference;
        private string _VariableKeyReference;

        public int? VariableReference
        {
            get { return _VariableReference; }
        }

        public string VariableNameReference
        {
            get { return _VariableNameReference; }
        }
        public string VariableKeyReference
        {
            get { return _VariableKeyReference; }
        }
        
        public override void MapValues(Params parameters)
        {
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            // Formula.Value throws InvalidOperationException when FORMULA is absent, before any
            // other field is set.
            _Formula = parameters.Formula.Value;

            // Convert.ToInt32 turns a null reference string into 0, not null, so after mapping
            // this field always holds a number; non-numeric text throws FormatException.
            _VariableReference = Convert.ToInt32(parameters.VariableReference);

            _VariableKeyReference = parameters.VariableKeyReference;

            _VariableNameReference = parameters.VariableNameReference;
        }
    }

    public class RepeaterFormulaStepLinkedParams : RepeaterFormulaParams
    {
        private int _StepReference;

        public int StepReference
        {
            get { return _StepReference; }
        }
        
        public override void MapValues(Params parameters)
        {
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            _Formula = parameters.Formula.Value;

            // A missing STEP_REF arrives as 0 and is copied as is.
            _StepReference = parameters.StepReference;
        }
    }
}
