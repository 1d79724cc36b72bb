/*
 * Holds a serial number string, or null when none is assigned, and compares and hashes by that
 * string alone. It can be compared against both the serial-number interface and the serial-number
 * agenda interface. Both paths end in the same Value check.
 */
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class SerialNumberItemValue : ISerialNumberItemValue
    {
        public string Value { get; }

        public SerialNumberItemValue()
        {
            Value = null;
        }

        public SerialNumberItemValue(string value)
        {
            // Null is rejected here, so an empty value must be created through the parameterless
            // constructor.
            Condition.Requires(value, nameof(value)).IsNotNull();
            Value = value;
        }

        public virtual IItemValue Clone()
        {
            // The null check routes around the string constructor's guard, which would throw on
            // null.
            if (Value == null)
            {
                return new SerialNumberItemValue();
            }

            return new SerialNumberItemValue(Value);
        }

        public bool Equals(ISerialNumberItemValue other)
        {
            if (other == null)
            {
                return false;
            }

            // Ordinal string comparison, under which two unset values count as equal.
            if (Value == other.Value)
            {
                return true;
            }

            return false;
        }

        public bool Equals(ISerialNumberAgendaItemValue other)
        {
            return Equals((ISerialNumberItemValue)other);
        }

        public static bool operator ==(SerialNumberItemValue a, ISerialNumberItemValue b)
        {
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(SerialNumberItemValue a, ISerialNumberItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(SerialNumberItemValue a, ISerialNumberAgendaItemValue b)
        {
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(SerialNumberItemValue a, ISerialNumberAgendaItemValue b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            // The explicit cast selects the ISerialNumberItemValue overload. Any object that is
            // not a SerialNumberItemValue arrives as null, so the result is false.
            return Equals((ISerialNumberItemValue)(other as SerialNumberItemValue));
        }

        public override int GetHashCode()
        {
            return Value?.GetHashCode() ?? 0;
        }
    }
}
