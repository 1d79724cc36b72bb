using System.Runtime.Serialization;
using System;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Estrutura que representa os dados de posicão de um utilizador que foram reportados.
    /// </summary>
    [DataContract(Namespace = "")]
    public class SharedUserPosition
    {
        /// <summary>
        /// DataContract with empty Namespace serializes only members marked DataMember.
        /// </summary>
        [DataMember]
        public long IdUser { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public double Latitude { get; set; }

        [DataMember]
        public double Longitude { get; set; }

        /// <summary>
        /// Timestamp is when the position was reported; UpdateDate is a separate stored date.
        /// </summary>
        [DataMember]
        public DateTime Timestamp { get; set; }

        [DataMember]
        public DateTime UpdateDate { get; set; }
    }
}
