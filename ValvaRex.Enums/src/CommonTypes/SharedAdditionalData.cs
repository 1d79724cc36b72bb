/*
 * Plain data holder that pairs a Guid with a description and an XML string.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedAdditionalData
    {
        public Guid UiData { get; set; }
        public string Description { get; set; }
        public string XmlData { get; set; }
    }
}
