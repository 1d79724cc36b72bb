namespace ValvaRex.Enums.Model.ModelStep
{
    /// <summary>
    /// Step type codes kept as upper-case strings. Callers match the exact text.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class StepTypesConstants
    {
        /// <summary>Step Tipo OK</summary>
        public const string Ok = "OK";
        /// <summary>Step tipo Ask</summary>
        public const string Ask = "ASK";
        /// <summary>Tipo step Condizionale</summary>
        public const string Cond = "COND";
        /// <summary>Tipo step Approve</summary>
        public const string Approve = "APPROVE";
        /// <summary>Tipo step Stampa WS</summary>
        public const string WsPrint = "WSPRINT";
        /// <summary>Tipo step stampa aggiornamento DB</summary>
        public const string DbUpdate = "DBUPDATE";
        /// <summary>Tipo Repeater</summary>
        public const string Repeater = "REPEATER";
    }

    /// <summary>
    /// Repeater modes. Empty is the empty string and stands for a repeater without a specific mode.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class RepeaterStepMode
    {
        /// <summary>Compila il primo step e a seguire il sommario</summary>
        public const string Summary = "SUMMARY";
        /// <summary>Compila tutti gli step a seguire dal primo step</summary>
        public const string Step = "STEP";
        /// <summary>Non ci sono specializzazioni</summary>
        public const string Empty = "";
    }
}
