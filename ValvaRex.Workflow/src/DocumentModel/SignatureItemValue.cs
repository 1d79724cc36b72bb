/*
 * Holds the hash of a signature as a string, with null meaning unsigned, and compares and hashes
 * by that string alone. Equality is offered against both the signature interface and the signature
 * agenda interface, and the agenda overload forwards to the signature one.
 */
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class SignatureItemValue : ISignatureItemValue
    {
        public string Hash { get; }

        public SignatureItemValue()
        {
            Hash = null;
        }

        public SignatureItemValue(string hash)
        {
            // Rejects null, so an unsigned value must come from the parameterless constructor.
            // Clone relies on this split.
            Condition.Requires(hash, nameof(hash)).IsNotNull();
            Hash = hash;
        }

        public virtual IItemValue Clone()
        {
            if (Hash == null)
            {
                return new SignatureItemValue();
            }

            return new SignatureItemValue(Hash);
        }

        public override bool Equals(object other)
        {
            // Any ISignatureItemValue implementation can match here, not only this class.
            return Equals(other as ISignatureItemValue);
        }

        public bool Equals(ISignatureItemValue other)
        {
            if (other == null)
            {
                return false;
            }

            // Two null hashes are equal to each other; otherwise the strings compare ordinally.
            if (Hash == other.Hash)
            {
                return true;
            }

            return false;
        }

        public bool Equals(ISignatureAgendaItemValue other)
        {
            return Equals((ISignatureItemValue)other);
        }

        public static bool operator ==(SignatureItemValue a, ISignatureItemValue b)
        {
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(SignatureItemValue a, ISignatureItemValue b)
        {
            return !(a == b);
        }

        public static bool operator ==(SignatureItemValue a, ISignatureAgendaItemValue b)
        {
            return (ReferenceEquals(a, null) && ReferenceEquals(b, null)) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(SignatureItemValue a, ISignatureAgendaItemValue b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // A null hash yields 0. Scaling by 7 keeps equal hashes equal, so the result stays
            // consistent with Equals.
            return (Hash?.GetHashCode() ?? 0) * 7;
        }
    }
}
