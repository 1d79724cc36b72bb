/*
 * Wraps an optional customer registry record as a field value, where a null record means no
 * customer chosen. Comparing with another document value checks the whole record, while comparing
 * with an agenda value checks only the customer identifier; Equals(object) picks the agenda path
 * whenever the argument implements the agenda interface.
 */
using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class CustomerItemValue : ICustomerItemValue
    {
        public IRegistryCustomerValue RegistryCustomerValue { get; }

        public CustomerItemValue()
        {
            RegistryCustomerValue = null;
        }

        /// <summary>
        /// Accepts null, which gives the same empty state as the parameterless constructor.
        /// </summary>
        public CustomerItemValue(IRegistryCustomerValue registryCustomerValue)
        {
            RegistryCustomerValue = registryCustomerValue;
        }

        /// <summary>
        /// The clone holds the same record reference as the original rather than a copy of it.
        /// </summary>
        public virtual IItemValue Clone()
        {
            if (RegistryCustomerValue != null)
                return new CustomerItemValue(RegistryCustomerValue);
            else
                return new CustomerItemValue();
        }

        /// <summary>
        /// Two empty values are equal and an empty one never equals a filled one; only when both
        /// records exist is the record's own Equals used.
        /// </summary>
        public virtual bool Equals(ICustomerItemValue other)
        {
            if (other == null)
            {
                return false;
            }


            if (RegistryCustomerValue == null && other.RegistryCustomerValue == null)
            {
                return true;
            }
            else if ((RegistryCustomerValue == null && other.RegistryCustomerValue != null) || (RegistryCustomerValue != null && other.RegistryCustomerValue == null))
            {
                return false;
            }

            return RegistryCustomerValue.Equals(other.RegistryCustomerValue);
        }

        /// <summary>
        /// Null handling matches the document overload; a record match here ignores every field but
        /// the identifier, so differing names or addresses still count as equal.
        /// </summary>
        public virtual bool Equals(ICustomerAgendaItemValue other)
        {
            if (other == null)
            {
                return false;
            }

            if (RegistryCustomerValue == null && other.RegistryCustomerValue == null)
            {
                return true;
            }
            else if ((RegistryCustomerValue == null && other.RegistryCustomerValue != null) || (RegistryCustomerValue != null && other.RegistryCustomerValue == null))
            {
                return false;
            }

            //Qui faccio un controllo puntuale, perchè non posso avere l'oggetto non completo, e di conseguenza qui c'è solo il CustomerUID
            return RegistryCustomerValue.Customer == other.RegistryCustomerValue.Customer;
        }

        public override int GetHashCode()
        {
            // Empty values hash to 1; otherwise the record's hash is used, so it follows the
            // record's own field mix.
            if (RegistryCustomerValue == null)
            {
                return 1;
            }
            else
            {
                return RegistryCustomerValue.GetHashCode();
            }
        }

        public override bool Equals(object obj)
        {
            // The agenda check comes first, so an object implementing both interfaces is compared
            // only by customer identifier.
            if (obj is ICustomerAgendaItemValue)
            {
                return Equals(obj as ICustomerAgendaItemValue);
            }

            return Equals(obj as ICustomerItemValue);
        }

        /// <summary>
        /// Used only when the left operand is typed CustomerItemValue; both null is true, one null
        /// is false, else the matching Equals overload decides.
        /// </summary>
        public static bool operator ==(CustomerItemValue a, ICustomerAgendaItemValue b)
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

        public static bool operator !=(CustomerItemValue a, ICustomerAgendaItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(CustomerItemValue a, ICustomerItemValue b)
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

        public static bool operator !=(CustomerItemValue a, ICustomerItemValue b)
        {
            return !(a == b);
        }
    }
}
