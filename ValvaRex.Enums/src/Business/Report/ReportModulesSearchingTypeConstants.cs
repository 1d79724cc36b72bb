namespace ValvaRex.Enums.Business.Report
{
    /// <summary>
    /// Tipos de pesquisa para os módulos do relatório
    /// </summary>
    [JavascriptExport]
    public class ReportModulesSearchingTypeConstants
    {
        /// <summary>
        /// Compared as strings by consumers, so keep exact case and spelling.
        /// </summary>
        public const string MULTIPLE    = @"MULTIPLE";
        public const string NEWEST      = @"NEWEST";
        public const string OLDEST      = @"OLDEST";
        public const string FIRST_PRIOR = @"FIRST_PRIOR";
        public const string FIRST_AFTER = @"FIRST_AFTER";
    }
}
