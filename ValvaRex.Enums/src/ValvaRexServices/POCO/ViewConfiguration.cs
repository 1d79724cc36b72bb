/*
 * Identifiers of a view, a connector and a center, plus time zone id and culture strings.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO
{
    public class ViewConfiguration
    {
        public Int64 IdView { get; set; }
        public Int64 IdConnector { get; set; }
        public Int64 IdCenter { get; set; }
        public String TimeZoneId { get; set; }
        public String Culture { get; set; }
    }
}
