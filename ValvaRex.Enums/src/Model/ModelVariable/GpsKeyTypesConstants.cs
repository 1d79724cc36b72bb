
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports gps key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class GpsKeyTypesConstants
    {
        /// <summary>
        /// VALUE appears alongside the separate coordinate, provider and timestamp keys.
        /// </summary>
        public const string Value = "VALUE";
        public const string Latitude = "LATITUDE";
        public const string Longitude = "LONGITUDE";
        public const string Provider = "PROVIDER";
        public const string Timestamp = "TIMESTAMP";
    }
}
