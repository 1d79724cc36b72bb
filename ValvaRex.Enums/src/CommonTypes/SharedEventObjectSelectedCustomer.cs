/*
 * Customer picked for an event object, with an optional sync Guid, a code and a full name.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedEventObjectSelectedCustomer
    {
        public Guid? UiSync { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }
    }
}
