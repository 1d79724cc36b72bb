using System;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// GPS position value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class GpsAgendaItemValue : GpsItemValue, IGpsAgendaItemValue
    {
        public GpsAgendaItemValue() : base()
        {
        }

        public GpsAgendaItemValue(double latitude, double longitude, DateTime timestamp, string address) : base(latitude, longitude, timestamp, address)
        {
        }

        public GpsAgendaItemValue(double latitude, double longitude, DateTime timestamp) : base(latitude, longitude, timestamp)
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
