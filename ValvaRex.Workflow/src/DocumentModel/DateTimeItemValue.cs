/*
 * Wraps an optional, immutable date and time field value, with null meaning no date entered.
 * Equality and hashing both rest on the nullable DateTime, and agenda date values count as equal
 * only when they also implement the document interface.
 */
using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class DateTimeItemValue : IDateTimeItemValue
    {
        public DateTime? Value { get; }

        public DateTimeItemValue()
        {
            Value = null;
        }

        /// <summary>
        /// A non-nullable parameter, so this constructor always produces a set value.
        /// </summary>
        public DateTimeItemValue(DateTime dateTime)
        {
            Value = dateTime;
        }

        /// <summary>
        /// DateTime is a value type, so copying Value.Value gives an independent clone; an empty
        /// value clones to an empty one.
        /// </summary>
        public virtual IItemValue Clone()
        {
            if (Value.HasValue)
            {
                return new DateTimeItemValue(Value.Value);
            }
            else
            {
                return new DateTimeItemValue();
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as IDateTimeItemValue);
        }
        public bool Equals(IDateTimeItemValue other)
        {
            if (other == null)
            {
                return false;
            }

            // Lifted comparison: two nulls are equal, a null and a date are not, and two dates
            // compare by ticks only, so values differing only in Kind count as equal.
            if (this.Value == other.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Equals(IDateTimeAgendaItemValue other)
        {
            return Equals(other as IDateTimeItemValue);
        }

        /// <summary>
        /// Applies only when the left operand is typed DateTimeItemValue; both null is true and one
        /// null is false.
        /// </summary>
        public static bool operator ==(DateTimeItemValue a, IDateTimeItemValue b)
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

        public static bool operator !=(DateTimeItemValue a, IDateTimeItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(DateTimeItemValue a, IDateTimeAgendaItemValue b)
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

        public static bool operator !=(DateTimeItemValue a, IDateTimeAgendaItemValue b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // A null Value hashes to 0; otherwise the DateTime hash, which like equality ignores
            // Kind.
            return this.Value.GetHashCode();
        }
    }
}
