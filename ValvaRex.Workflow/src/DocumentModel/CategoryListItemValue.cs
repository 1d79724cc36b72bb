/*
 * Represents an immutable category choice made of code, description and classification, which are
 * either all null for an empty value or all set. Equality compares the three strings by ordinal
 * content and the hash mixes them with multiplier 7, so instances can be compared against both
 * document and agenda category values.
 */
using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class CategoryListItemValue : ICategoryListItemValue
    {
        private const int HashingBaseMultiplier = 7;

        public string Classification { get; }
        public string Description { get; }
        public string Code { get; }

        /// <summary>
        /// The empty value: all three parts null.
        /// </summary>
        public CategoryListItemValue()
        {
            Classification = null;
            Code = null;
            Description = null;
        }

        /// <summary>
        /// Each part must be non-null, though empty strings pass; this keeps the all-or-nothing
        /// rule that Clone depends on.
        /// </summary>
        public CategoryListItemValue(string code, string description, string classification)
        {
            Condition.Requires(code, nameof(code)).IsNotNull();

            Condition.Requires(description, nameof(description)).IsNotNull();

            Condition.Requires(classification, nameof(classification)).IsNotNull();

            Code = code;
            Description = description;
            Classification = classification;
        }

        /// <summary>
        /// Rebuilds through the same constructor that made the instance; a mix of null and set
        /// parts, which neither constructor produces, throws a plain Exception.
        /// </summary>
        public virtual IItemValue Clone()
        {
            // Creo oggetto vuoto
            if (Code == null && Description == null && Classification == null)
            {
                return new CategoryListItemValue();
            }
            //Creo oggetto completo
            else if (Code != null && Description != null && Classification != null)
            {
                return new CategoryListItemValue(Code, Description, Classification);
            }
            //Se arrivo qui c'é un problema, perchè non dovrebe essere mai null uno solo dei 3 valori
            else
            {
                throw new Exception();
            }
        }

        public override bool Equals(object other)
        {
            return Equals(other as ICategoryListItemValue);
        }
        public bool Equals(ICategoryListItemValue other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.Code == other.Code && this.Description == other.Description && this.Classification == other.Classification)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An agenda value equals this one only when the same object also implements
        /// ICategoryListItemValue; otherwise the cast yields null and the result is false.
        /// </summary>
        public bool Equals(ICategoryListAgendaItemValue other)
        {
            return Equals(other as ICategoryListItemValue);
        }

        /// <summary>
        /// Chosen only when the left operand is typed CategoryListItemValue; the agenda overload
        /// below follows the same null rules.
        /// </summary>
        public static bool operator ==(CategoryListItemValue a, ICategoryListItemValue b)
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

        public static bool operator !=(CategoryListItemValue a, ICategoryListItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(CategoryListItemValue a, ICategoryListAgendaItemValue b)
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

        public static bool operator !=(CategoryListItemValue a, ICategoryListAgendaItemValue b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // The lifted XOR turns null when Description is null, and ?? then resets the running
            // value to 0, dropping the Code part; a null Classification likewise makes the whole
            // result 0. For an empty value the hash is therefore 0.
            return
                ((((((this.Code != null ? this.Code.GetHashCode() : 0) * CategoryListItemValue.HashingBaseMultiplier) ^ this.Description?.GetHashCode()) ?? 0) * CategoryListItemValue.HashingBaseMultiplier) ^ this.Classification?.GetHashCode()) ?? 0;
        }
    }
}
