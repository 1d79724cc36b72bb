/*
 * File mapping record marked for data-contract serialisation, where Namespace "" keeps its XML
 * elements out of any namespace. All eight properties carry DataMember, so each one takes part in
 * serialisation, and Size is a nullable long.
 */
using System;
using System.Runtime.Serialization;

namespace ValvaRex.Enums.CommonTypes
{
    [DataContract(Namespace = "")]
    public class SharedFileMap
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public Guid UiMap { get; set; }
        [DataMember]
        public string MimeType { get; set; }
        [DataMember]
        public long? Size { get; set; }
        [DataMember]
        public string Container { get; set; }
        [DataMember]
        public Guid UiFileRef { get; set; }
        [DataMember]
        public string Extension { get; set; }
    }
}
