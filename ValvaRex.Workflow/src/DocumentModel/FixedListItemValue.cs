/*
 * Wraps one immutable choice from a fixed list, identified by its description text, with null
 * meaning nothing chosen. Equality compares the description by ordinal string content and the hash
 * is the description's hash or 0, so document and agenda list values can be compared and used as
 * keys.
 */
using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class FixedListItemValue : IFixedListItemValue
    {
        public string Description { get; }

        public FixedListItemValue()
        {
            Description = null;
        }

        /// <summary>
        /// Rejects only null; an empty string is accepted as a description.
        /// </summary>
        public FixedListItemValue(string description)
        {
            Condition.Requires(description, nameof(description)).IsNotNull();

            Description = description;
        }

        /// <summary>
        /// A non-null description, empty included, is copied through the checking constructor;
        /// otherwise the clone is built by the parameterless constructor.
        /// </summary>
        public virtual IItemValue Clone()
        {
            if (this.Description != null)
            {
                return new FixedListItemValue(Description);
            }
            else
            {
                return new FixedListItemValue();
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as IFixedListItemValue);
        }
        public bool Equals(IFixedListItemValue other)
        {
            if (other == null)
            {
                return false;
            }

            // String == compares content, so two null descriptions are equal and null never equals
            // a set description.
            if (this.Description == other.Description)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Agenda values match only when the same object also implements IFixedListItemValue;
        /// otherwise the cast yields null and the result is false.
        /// </summary>
        public bool Equals(IFixedListAgendaItemValue other)
        {
            return Equals(other as IFixedListItemValue);
        }

        /// <summary>
        /// Applies only when the left operand is typed FixedListItemValue; both null is true and
        /// one null is false.
        /// </summary>
        public static bool operator ==(FixedListItemValue a, IFixedListItemValue b)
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

        public static bool operator !=(FixedListItemValue a, IFixedListItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(FixedListItemValue a, IFixedListAgendaItemValue b)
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

        public static bool operator !=(FixedListItemValue a, IFixedListAgendaItemValue b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            return this.Description != null ? this.Description.GetHashCode() : 0;
        }
    }
}
