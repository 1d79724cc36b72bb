/*
 * An event deep link carrying an id string and a center id. In serialized form they are named
 * "idfks" and "idCenter".
 */
using System.Runtime.Serialization;

namespace ValvaRex.Enums.Services.DeepLink
{
    [DataContract]
    public class EventDeepLink
    {
        [DataMember(Name = "idfks")]
        public string IdFks { get; set; }
        [DataMember(Name = "idCenter")]
        public int IdCenter { get; set; }
    }
}
