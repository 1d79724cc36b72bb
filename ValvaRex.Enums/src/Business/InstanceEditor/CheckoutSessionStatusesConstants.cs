namespace ValvaRex.Enums.Business.InstanceEditor
{
    /// <summary>
    /// Estados das sessões de checkout
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class CheckoutSessionStatusesConstants
    {
        /// <summary>
        /// Aguarda o final do checkout
        /// </summary>
        public const string Open = "0";

        /// <summary>
        /// Checkout terminado
        /// </summary>
        public const string Closed = "1";

        /// <summary>
        /// Checkout Interrompido
        /// </summary>
        public const string Aborted = "2";
    }
}
