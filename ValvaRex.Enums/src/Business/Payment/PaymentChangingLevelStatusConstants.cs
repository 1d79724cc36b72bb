namespace ValvaRex.Enums.Business.Payment
{
    /// <summary>
    /// Determina qual o tipo de mudança de nivel de um cliente.
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class PaymentChangingLevelStatusConstants
    {
        /// <summary>
        /// Values compared as strings; keep exact spelling.
        /// </summary>
        public const string NEW     = "NEW";
        public const string RAISE   = "RAISE";
        public const string FALL    = "FALL";
        public const string SAME    = "SAME";
    }
}
