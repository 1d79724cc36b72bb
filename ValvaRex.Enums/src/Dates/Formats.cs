namespace ValvaRex.Enums.Dates
{
    /// <summary>
    /// The two strings describe the same layout in two syntaxes; a change to one must be made to
    /// the other.
    /// </summary>
    public class Formats
    {
        //www.w3.org/TR/NOTE-datetime
        //www.iso.org/iso/catalogue_detail?csnumber=40874
        /// <summary>
        /// Date Time format usedDot NET
        /// </summary>
        public const string ISO_8601_DotNet = "yyyy-MM-ddTHH:mm:sszzz";
        /// <summary>
        /// Date Time format used Moment js
        /// </summary>
        public const string ISO_8601_MomentJs = "YYYY-MM-DDTHH:mm:ssZ";
    }
}
