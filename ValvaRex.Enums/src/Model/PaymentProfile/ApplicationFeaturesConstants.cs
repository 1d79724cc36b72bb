
/*
 * Holds application feature names; the only one defined is "Attachable".
 */
namespace ValvaRex.Enums.Model.PaymentProfile
{
    [EnumGenerate, JavascriptExport]
    public class ApplicationFeaturesConstants
    {
        public const string Attachable = "Attachable";
    }
}
