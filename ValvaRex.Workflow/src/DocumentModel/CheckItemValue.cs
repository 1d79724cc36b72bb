/*
 * Wraps one immutable checkbox state. The parameterless constructor yields false, so an untouched
 * value and an explicitly unchecked one are equal and hash alike; equality and the == operators
 * also accept agenda check values that implement the document interface.
 */
using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class CheckItemValue : ICheckItemValue
    {
        public bool Value { get; }

        public CheckItemValue()
        {
            this.Value = false;
        }

        public CheckItemValue(bool value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Booleans copy by value, so the clone is fully independent.
        /// </summary>
        public virtual IItemValue Clone()
        {
            return new CheckItemValue(this.Value);
        }

        public override bool Equals(object other)
        {
            return Equals(other as ICheckItemValue);
        }
        public bool Equals(ICheckItemValue other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.Value == other.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the agenda object also implements ICheckItemValue with the same
        /// state; otherwise the cast gives null and the result is false.
        /// </summary>
        public bool Equals(ICheckAgendaItemValue other)
        {
            return Equals(other as ICheckItemValue);
        }

        /// <summary>
        /// Picked only when the left operand is typed CheckItemValue; two interface-typed variables
        /// compare by reference. Both null is true, exactly one null is false.
        /// </summary>
        public static bool operator ==(CheckItemValue a, ICheckItemValue b)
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

        public static bool operator !=(CheckItemValue a, ICheckItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(CheckItemValue a, ICheckAgendaItemValue b)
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

        public static bool operator !=(CheckItemValue a, ICheckAgendaItemValue b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // Boolean.GetHashCode gives 1 for true and 0 for false, matching equality on the
            // single field.
            return this.Value.GetHashCode();
        }
    }
}
