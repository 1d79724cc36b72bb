namespace ValvaRex.Enums.Business.InstanceEditor
{
    /// <summary>
    /// Códigos de erro das sessões de checkout
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class CheckoutSessionErrorCodesConstants
    {
        /// <summary>
        /// Sessão não foi criada já que encontrou uma sessão aberta e com o estado a ser aguardado
        /// </summary>
        public const string SessionAlreadyOpen = "0";

        /// <summary>
        /// Nenhuma sessão aberta encontrada
        /// </summary>
        public const string NoOpenSessionFound = "1";

        /// <summary>
        /// Especificou uma sessão que não estava a aguardar
        /// </summary>
        public const string SpecifiedSessionIsNotOpen = "2";
    }
}
