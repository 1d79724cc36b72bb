namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Signature value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class SignatureAgendaItemValue : SignatureItemValue, ISignatureAgendaItemValue
    {
        public SignatureAgendaItemValue() : base()
        {
        }

        public SignatureAgendaItemValue(string hash) : base(hash)
        {
        }

        /// <summary>
        /// The value never changes after construction, so a member-wise copy is a full copy that
        /// keeps the agenda type.
        /// </summary>
        public override IItemValue Clone()
        {
            return (IItemValue)MemberwiseClone();
        }
    }
}
