namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Serial number value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class SerialNumberAgendaItemValue : SerialNumberItemValue, ISerialNumberAgendaItemValue
    {
        public SerialNumberAgendaItemValue() : base()
        {
        }

        public SerialNumberAgendaItemValue(string value) : base(value)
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
