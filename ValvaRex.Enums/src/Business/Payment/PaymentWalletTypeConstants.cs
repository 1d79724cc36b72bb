/*
 * Three string codes for wallet types, each equal to its member name.
 */
namespace ValvaRex.Enums.Business.Payment
{
    [EnumGenerate]
    [JavascriptExport]
    public class PaymentWalletTypeConstants
    {
        public const string FIRSTDAY = "FIRSTDAY";
        public const string HALFMONTH = "HALFMONTH";
        public const string LASTDAY = "LASTDAY";
    }
}
