/*
 * Holds an optional text value for a field, null when nothing has been entered, and compares by
 * the text alone, with an explicit rule for the empty case. Equality works against both the text
 * interface and the text agenda interface through one shared comparison.
 */
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class StringTextItemValue : IStringTextItemValue
    {
        public string Value { get; }

        /// <summary>
        /// Value stays at its default of null.
        /// </summary>
        public StringTextItemValue()
        {
        }

        public StringTextItemValue(string value)
        {
            // Null is refused, so Clone and other callers must use the parameterless constructor
            // for an empty value.
            Condition.Requires(value, nameof(value)).IsNotNull();
            Value = value;
        }

        public virtual IItemValue Clone()
        {
            if (Value != null)
            {
                return new StringTextItemValue(Value);
            }
            return new StringTextItemValue();
        }

        public override int GetHashCode()
        {
            return Value?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IStringTextItemValue);
        }

        public bool Equals(IStringTextItemValue other)
        {
            // Two unset values are equal. For example, null against null gives true, while null
            // against "a" falls through and gives false.
            if (other != null && Value == null && other.Value == null)
            {
                return true;
            }

            // If either side is null, the result is false. Otherwise string Equals compares
            // ordinally, so "A" and "a" differ.
            return other != null && Value != null && other.Value != null && Value.Equals(other.Value);
        }

        public bool Equals(IStringTextAgendaItemValue other)
        {
            return Equals((IStringTextItemValue)other);
        }

        public static bool operator ==(StringTextItemValue a, IStringTextItemValue b)
        {
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(StringTextItemValue a, IStringTextItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(StringTextItemValue a, IStringTextAgendaItemValue b)
        {
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(StringTextItemValue a, IStringTextAgendaItemValue b)
        {
            return !(a == b);
        }
    }
}
