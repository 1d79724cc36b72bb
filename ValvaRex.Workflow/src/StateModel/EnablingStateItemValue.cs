/*
 * Stores one immutable enabled flag, which is true unless the constructor is given false, and
 * provides copying and value equality over it. Equality and hashing both go through the flag, so
 * two instances holding the same flag compare equal through Equals and the operators and hash
 * alike.
 */
namespace ValvaRex.Workflow.StateModel
{
    using System;

    /// <summary>
    /// <see cref="IEnablingStateItemValue" />
    /// </summary>
    class EnablingStateItemValue : IEnablingStateItemValue
    {
        /// <summary>
        /// Readonly, so an instance never changes after construction and can be shared between
        /// state items.
        /// </summary>
        private readonly bool _Value;

        ///<summary>
        /// Gets value
        /// </summary>
        public bool Value => _Value;

        ///<summary>
        /// Initializes a new instance with <paramref name="enabled" /> value
        /// </summary>
        public EnablingStateItemValue(bool enabled)
        {
            _Value = enabled;
        }

        ///<summary>
        /// Initializes a new instance with true value
        /// </summary>
        public EnablingStateItemValue()
        {
            _Value = true;
        }
        /// <summary>
        /// Clones object
        /// </summary>
        public IStateItemValue Clone()
        {
            return new EnablingStateItemValue(_Value);
        }

        /// <summary>
        /// Gets hash code for current instance
        /// </summary>
        public override int GetHashCode()
        {
            // A bool hashes to 1 for true and 0 for false, so all enabled values share one hash.
            return Value.GetHashCode();
        }

        /// <summary>
        /// Checks equality of current instance to <paramref name="obj"/>
        /// </summary>
        public override bool Equals(object obj)
        {
            // An argument that is not an IEnablingStateItemValue casts to null, so this returns
            // false.
            return Equals(obj as IEnablingStateItemValue);
        }

        /// <summary>
        /// Checks equality of current instance to <paramref name="other"/>
        /// </summary>
        public bool Equals(IEnablingStateItemValue other)
        {
            if (other != null)
            {
                // Only the flags are compared, not the runtime type, so any implementation with
                // the same Value is equal.
                return Value.Equals(other.Value);
            }

            return false;
        }

        /// <summary>
        /// Checks equality of <paramref name="a" /> instance to <paramref name="b" />
        /// </summary>
        public static bool operator ==(EnablingStateItemValue a, IEnablingStateItemValue b) {
            return (object)a == null && b == null || (object)a != null && a.Equals(b);
        }

        /// <summary>
        /// Checks inequality of <paramref name="a" /> instance to <paramref name="b" />
        /// </summary>
        public static bool operator !=(EnablingStateItemValue a, IEnablingStateItemValue b)
        {
            return !(a == b);
        }
    }
}
