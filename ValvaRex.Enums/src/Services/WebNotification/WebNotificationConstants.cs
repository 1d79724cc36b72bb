/*
 * Two sets of upper-case codes for web notifications and web jobs, both exported and
 * enum-generated. The notification codes mix short forms such as CSTCSV with longer EXPORT_ names.
 * Each value equals its member name, and the longest, EXPORT_CATEGORIES, is 17 characters. Because
 * these are consts, their text is copied into callers, so changing a value means rebuilding
 * everything that reads it.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Services.WebNotification
{
    [JavascriptExport]
    [EnumGenerate]
    public class WebNotificationConstants
    {
        public const string CSTCSV = "CSTCSV";
        public const string PROCSV = "PROCSV";
        public const string CATDIS = "CATDIS";
        public const string LISTDIS = "LISTDIS";
        public const string REPORT = "REPORT";
        public const string CATCSV = "CATCSV";
        public const string LSTCSV = "LSTCSV";
        public const string USLTCSV = "USLTCSV";
        public const string AGECSV = "AGECSV";
        public const string SETDIS = "SETDIS";
        public const string REGDIS = "REGDIS";
        public const string USLTDIS = "USLTDIS";
        public const string SYNCLOG = "SYNCLOG";
        public const string VIEWDIS = "VIEWDIS";
        public const string VIEWSCH = "VIEWSCH";
        public const string WARNINGREADONLY = "WARNINGREADONLY";
        public const string YTBTUT = "YTBTUT";
        public const string RUNVIE = "RUNVIE";
        public const string GROUPDIS = "GROUPDIS";
        public const string DELMODEL = "DELMODEL";
        public const string EXPORT_CUSTOMERS = "EXPORT_CUSTOMERS";
        public const string EXPORT_PRODUCTS = "EXPORT_PRODUCTS";
        public const string EXPORT_CATEGORIES = "EXPORT_CATEGORIES";
        public const string EXPORT_LISTITEMS = "EXPORT_LISTITEMS";
        public const string EXPORT_USERSLISTS = "EXPORT_USERSLISTS";
        public const string EXPORT_AGENDA = "EXPORT_AGENDA";
        public const string EXPORT_DASHBOARDS = "EXPORT_DASHBOARDS";
    }

    /// <summary>
    /// Web job status codes: ENQUEUED, PROCESS, SUCCEED and ERROR. Each value equals its member
    /// name.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class WebJobsStatusConstants
    {
        public const string ENQUEUED = "ENQUEUED";
        public const string PROCESS = "PROCESS";
        public const string SUCCEED = "SUCCEED";
        public const string ERROR = "ERROR";
    }
}
