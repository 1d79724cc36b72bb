
/*
 * Holds menu type names; the only one defined is "Agenda".
 */
namespace ValvaRex.Enums.Model.PaymentProfile
{
    [EnumGenerate, JavascriptExport]
    public class MenuTypeConstants
    {
        public const string Agenda = "Agenda";
    }
}
