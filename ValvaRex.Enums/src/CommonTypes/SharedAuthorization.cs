namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Login body sent to the web api.
    /// </summary>
    public class SharedAuthorization
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SoftwareVersion { get; set; }
        public string DeviceId { get; set; }
    }
}
