using System;
using System.Xml.Serialization;

namespace TaltaTor.Core.WS
{
    /// <summary>
    /// Who calls the sync service: the user, the installed version and the device.
    /// </summary>
    public class AuthInfo
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string SwVersion { get; set; }

        public string IdPda { get; set; }
    }

    /// <summary>
    /// One direction of a sync: the changed rows (YConverter format), the time of the last sync
    /// and the parameters keyed by TPdaParam codes.
    /// </summary>
    [XmlRoot("SyncData")]
    public class SyncData
    {
        public DateTime LastSync { get; set; }

        public ydataset YData { get; set; }

        public Param[] Params { get; set; }
    }

    public class Param
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// Tables in the YConverter wire format.
    /// </summary>
    public class ydataset
    {
        public ytable[] tables;
    }

    /// <summary>
    /// One table: columns as "name;type;size;pk;null", rows as ';'-joined escaped cells.
    /// </summary>
    public class ytable
    {
        public string name;

        public string[] columns;

        public string[] rows;
    }
}
