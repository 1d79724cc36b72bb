namespace ValvaRex.Enums.Business.Report
{
    /// <summary>
    /// Exported to JavaScript only; no EnumGenerate.
    /// </summary>
    [JavascriptExport]
    public class ReportDocumentTypeConstants
    {
        /// <summary>
        /// Relatório Standard.
        /// </summary>
        public const string STANDARD = @"STANDARD";
        /// <summary>
        /// Subrelatório.
        /// </summary>
        public const string SUBREPORT = @"SUBREPORT";
    }
}
