namespace ValvaRex.Enums.Business.Payment
{
    /// <summary>
    /// Representa os diferentes valores de atribuição de pagamentos a
    /// parceiros.
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class CenterPartnershipPaymentsTypesConstants
    {
        /// <summary>
        /// Two states only; stored as strings.
        /// </summary>
        public const string Locked = "LOCKED";
        public const string Unlocked = "UNLOCKED";
    }
}
