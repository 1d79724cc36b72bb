/*
 * Fifteen string codes for payment job types, each spelled exactly as its member name, carrying
 * both EnumGenerate and JavascriptExport.
 */
namespace ValvaRex.Enums.Business.Payment
{
    [EnumGenerate]
    [JavascriptExport]
    public class PaymentJobTypeConstants
    {
        public const string RENEWMOV = "RENEWMOV";
        public const string RENEWSRV = "RENEWSRV";
        public const string FEEDINVOICE = "FEEDINVOICE";
        public const string PAYONLINE = "PAYONLINE";
        public const string PAYMANUAL = "PAYMANUAL";
        public const string CREATEINV = "CREATEINV";
        public const string SENDINV = "SENDINV";
        public const string CHKPAYMENT = "CHKPAYMENT";
        public const string CHKFSTPAYMNT = "CHKFSTPAYMNT";
        public const string EXCHANGE = "EXCHANGE";
        public const string STOREDATA = "STOREDATA";
        public const string CASHONLINVOI = "CASHONLINVOI";
        public const string DISABLEUSERS = "DISABLEUSERS";
        /// <summary>
        /// The same "PARTNER" string is also an InvoiceStatusTypeConstants value, so a bare string
        /// does not tell which set it came from.
        /// </summary>
        public const string PARTNER = "PARTNER";
        public const string PAYPARTNER = "PAYPARTNER";
    }
}
