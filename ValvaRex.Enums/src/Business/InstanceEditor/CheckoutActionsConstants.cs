namespace ValvaRex.Enums.Business.InstanceEditor
{
    /// <summary>
    /// Ações na Checkout
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class CheckoutActionsConstants
    {
        /// <summary>
        /// Documento criado
        /// </summary>
        public const string Created = "0";

        /// <summary>
        /// Documento editado
        /// </summary>
        public const string Updated = "1";

        /// <summary>
        /// Documento apagado
        /// </summary>
        public const string Deleted = "2";
    }
}
