namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// A file sent by the server (pdf, blob): its name, mime type and bytes.
    /// </summary>
    public class SharedFileInfo
    {
        public string Name { get; set; }
        public string MimeType { get; set; }
        public byte[] ContentStream { get; set; }
    }
}
