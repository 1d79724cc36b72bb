namespace ValvaRex.Enums.Model.Instance
{
    /// <summary>
    /// Constanti degli stati di istanza
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class InstanceStatusConstants
    {
        /// <summary>modello aperto</summary>
        public const string Open = "OPEN";
        /// <summary>modello chiuso</summary>
        public const string Closed = "CLOSED";
        /// <summary>annullato</summary>
        public const string Aborted = "ABORTED";
    }
}
