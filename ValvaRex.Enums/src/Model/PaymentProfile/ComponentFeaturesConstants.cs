
/*
 * Holds component feature names; the only one defined is "Attachable".
 */
namespace ValvaRex.Enums.Model.PaymentProfile
{
    [EnumGenerate, JavascriptExport]
    public class ComponentFeaturesConstants
    {
        public const string Attachable = "Attachable";
    }
}
