/*
 * Wraps an optional, immutable numeric field value, null meaning no number entered. Equality
 * treats two empty values as equal and otherwise compares numbers through Double.Equals, and the
 * == operators accept both document and agenda number values.
 */
using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class DoubleTextItemValue : IDoubleTextItemValue
    {
        public double? Value { get; }

        public DoubleTextItemValue()
        {
            Value = null;
        }

        public DoubleTextItemValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The cast unwraps the known non-null value into the value constructor; an empty value
        /// clones to an empty one.
        /// </summary>
        public virtual IItemValue Clone()
        {
            if (Value != null)
            {
                return new DoubleTextItemValue((double)Value);
            }
            else
            {
                return new DoubleTextItemValue();
            }
        }

        public override int GetHashCode()
        {
            // A null Value hashes to 0, otherwise to the double's own hash.
            return Value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IDoubleTextItemValue);
        }

        /// <summary>
        /// A null other fails both guards and falls through to false, as does a mix of set and
        /// empty values.
        /// </summary>
        public bool Equals(IDoubleTextItemValue other)
        {
            // Both values are null, equals
            if (other != null && !this.Value.HasValue && !other.Value.HasValue)
            {
                return true;
            }

            // Not both values are null, check if they are equal
            if (other != null && this.Value.HasValue && other.Value.HasValue)
            {
                // Double.Equals, unlike ==, treats NaN as equal to NaN, so two NaN values compare
                // equal here.
                return this.Value.Equals(other.Value);
            }

            // All other cases, not equals
            return false;
        }

        /// <summary>
        /// An agenda number equals this value only if the same object also implements
        /// IDoubleTextItemValue; otherwise the cast yields null and the result is false.
        /// </summary>
        public bool Equals(IDoubleTextAgendaItemValue other)
        {
            return Equals(other as IDoubleTextItemValue);
        }

        /// <summary>
        /// Chosen only when the left operand is typed DoubleTextItemValue; both null is true and
        /// exactly one null is false.
        /// </summary>
        public static bool operator ==(DoubleTextItemValue a, IDoubleTextItemValue b)
        {
            //If both are null, return true.
            if (System.Object.ReferenceEquals(a, null) && b == null)
            {
                return true;
            }

            //If only one of them is null, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            //Otherwise, we make the comparison.
            return a.Equals(b);
        }

        public static bool operator !=(DoubleTextItemValue a, IDoubleTextItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(DoubleTextItemValue a, IDoubleTextAgendaItemValue b)
        {
            //If both are null, return true.
            if (System.Object.ReferenceEquals(a, null) && b == null)
            {
                return true;
            }

            //If only one of them is null, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            //Otherwise, we make the comparison.
            return a.Equals(b);
        }

        public static bool operator !=(DoubleTextItemValue a, IDoubleTextAgendaItemValue b)
        {
            return !(a == b);
        }
    }
}
