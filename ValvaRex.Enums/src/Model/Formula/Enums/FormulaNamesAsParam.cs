namespace ValvaRex.Enums.Model.Formula.Enums
{
    /// <summary>
    /// Formula event names used as keys. Other code matches the string value, so onSkipStep is
    /// matched by its value "onSkipTest", not by the member name.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class NamesConstants
    {
        /// <summary>Formula validation</summary>
        public const string onValidate = "onValidate";
        /// <summary>Formula on format</summary>
        public const string onFormat = "onFormat";
        /// <summary>Formula default value</summary>
        public const string onDefaultValue = "onDefaultValue";
        /// <summary>Formula autocompiling</summary>
        public const string onAutoCompiling = "onAutoCompiling";
        /// <summary>Formula per filtro utenti lista </summary>
        public const string userListSelector = "userListSelector";
        /// <summary>Formula per filtro utenti lista item</summary>
        public const string userListItemSelector = "userListItemSelector";
        /// <summary>Formula per generazione del nome del pdf per la firma remota</summary>
        public const string onPdfFilename = "onPdfFilename";
        /// <summary>Formula per la clausola di filtro del arricchimento automatico</summary>
        public const string onAutoCompilingFilter = "onAutoCompilingFilter";
        /// <summary>Formula on Skip test</summary>
        public const string onSkipStep = "onSkipTest";
        /// <summary>Formula on visible</summary>
        public const string onVisible = "onVisible";
        /// <summary>Formula on step exit</summary>
        public const string onStepExit = "onStepExit";
        /// <summary>Formula on summary step exit</summary>
        public const string onSummaryStepExit = "onSummaryStepExit";
        /// <summary>Formula on repeated step exit</summary>
        public const string onRepeatedStepExit = "onRepeatedStepExit";
        /// <summary>Formula specifica del valore dell'index recperato dall'userlist searcher</summary>
        public const string userListSearcherSelector = "userListSearcherSelector";
        /// <summary>
        /// Pairs with userListSearcherSelector and produces the filter clauses held by
        /// OnUserListSearcherFilterEventResult.
        /// </summary>
        public const string userListSearcherFilter = "userListSearcherFilter";
    }

    /// <summary>
    /// Validation outcomes as upper-case text. ERROR is the outcome that stops the user from going
    /// on to the next step.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class OnValidateStatusConstants
    {
        /// <summary>Messaggio formattato per l'utente. Esito OK</summary>
        public const string OK = "OK";
        /// <summary>Messaggio formattato per l'utente. Esito WARNING</summary>
        public const string WARNING = "WARNING";
        /// <summary>Messaggio formattato per l'utente. Esito ERROR</summary>
        public const string ERROR = "ERROR";
    }

    /// <summary>
    /// A barcode scan has only two outcomes.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class OnBarcodeScanStatusConstants
    {
        public const string OK = "OK";
        public const string ERROR = "ERROR";
    }

    /// <summary>
    /// Menu entry codes.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class MenuConstants
    {
        public const string AGENDA = "AGENDA";
        public const string MODEL_LIST = "MODEL_LIST";
    }
}
