namespace ValvaRex.Enums.Model.ModelStep
{
    /// <summary>
    /// Formula expression kinds for steps. The string values, not the member names, are what other
    /// code compares, so changing a value breaks matching.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class StepConditionFormulaTypesConstants
    {
        /// <summary>Tipologia di Formula expression per determinare se lo step è abilitato</summary>
        public const string StepEnabled = "StepEnabled";
        /// <summary>Tipologia di Formula expression per determinare se lo step è applicabile</summary>
        public const string StepCheck = "StepCheck";
        /// <summary>Tipologia di Formula expression per determinare se il repeater step è applicabile</summary>
        public const string DetailsStepCheck = "DetailsStepCheck";
    }
}
