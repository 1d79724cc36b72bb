/*
 * Wraps the optional numeric result of a formula in a repeater item, where null means there is no
 * result yet. Equality and hashing depend only on that number.
 */

namespace ValvaRex.Workflow.DocumentModel
{
    internal class RepeaterFormulaItemValue : IRepeaterFormulaItemValue
    {
        private readonly double? _value;

        public double? Value => _value;

        public RepeaterFormulaItemValue()
        {
            _value = null;
        }

        public RepeaterFormulaItemValue(double value)
        {
            _value = value;
        }

        public IItemValue Clone()
        {
            // Branches because the numeric constructor takes a non-nullable double, so an absent
            // value has to go through the parameterless one.
            if (Value.HasValue)
            {
                return new RepeaterFormulaItemValue(Value.Value);
            }
            return new RepeaterFormulaItemValue();
        }

        public override bool Equals(object other)
        {
            // Only instances of this class pass the as-cast, so other IRepeaterFormulaItemValue
            // implementations compare unequal through object.Equals.
            return Equals(other as RepeaterFormulaItemValue);
        }

        public bool Equals(IRepeaterFormulaItemValue other)
        {
            if (other == null)
            {
                return false;
            }

            if (Value == other.Value)
            {
                return true;
            }

            return false;
        }

        public static bool operator ==(RepeaterFormulaItemValue a, IRepeaterFormulaItemValue b)
        {
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(RepeaterFormulaItemValue a, IRepeaterFormulaItemValue b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // An unset Value hashes to 0 through Nullable GetHashCode, so two empty items hash
            // alike, just as Equals treats them as equal.
            return Value.GetHashCode();
        }
    }
}
