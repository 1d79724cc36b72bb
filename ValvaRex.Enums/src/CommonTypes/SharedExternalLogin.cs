/*
 * Login data holding an email, a center id, the client time zone, and a controller and action
 * name.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedExternalLogin
    {
        public string Email { get; set; }
        public long IdCenter { get; set; }
        public string ClientTimeZone { get; set; }
        public string Controller { get; set; }
        public string Action{ get; set; }

    }
}
