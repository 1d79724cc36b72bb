namespace ValvaRex.Enums.Model.ModelStep
{
    /// <summary>
    /// Step parameter keys. Two use upper-case underscore text and one uses Pascal case, so the
    /// exact spelling of each value matters.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class StepParamTypesConstants
    {
        /// <summary>Condizione che aggiorna o meno la lettura della pagina</summary>
        public const string CheckConditionBlocking = "CHECK_CONDITION_BLOCKING";
        /// <summary>Condizione usata nel repeater dove non serve passarle valori in query</summary>
        public const string RepeaterCheckConditionBlocking = "REPEATER_CHECK_CONDITION_BLOCKING";
        /// <summary>Permette allo step di scegliere se salvare e riprendere</summary>
        public const string SaveAndResumeOnNextStep = "SaveAndResumeOnNextStep";
    }
    /// <summary>
    /// Exit status text for a step. "CLOSED" is the same text as InstanceStatusConstants.Closed.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class StepExitStatusConstants
    {
        /// <summary>Step Chiuso</summary>
        public const string Closed = "CLOSED";
    }
}
