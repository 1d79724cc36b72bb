namespace ValvaRex.Enums.Integrations.Valrofen
{
    [EnumGenerate]
    public class ModelsNamesConstants
    {
        /// <summary>Nome del modello di apertura/allestimento cantiere</summary>
        public const string OpenWorkSiteModel = "01 - Apertura/Allestimento cantiere";
    }
}
