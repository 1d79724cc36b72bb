namespace ValvaRex.Enums.Business.Invoice
{
    /// <summary>
    /// Possiveis tipos de estado da fatura
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class InvoiceStatusTypeConstants
    {
        /// <summary>
        /// Fatura que está no carrinho
        /// </summary>
        public const string CART = "CART";
        /// <summary>
        /// Fatura de rascunho
        /// </summary>
        public const string DRAFT = "DRAFT";

        /// <summary>
        /// A ser paga online.
        /// </summary>
        public const string ONLINE_PAY = "ONLINE_PAY";

        /// <summary>
        /// Faturas sem ligação ao documento de pagamento online
        /// </summary>
        public const string ERR_PAY = "ERR_PAY";

        /// <summary>
        /// Faturas com o id padrão de originalinvoice
        /// </summary>
        public const string ERR_FATAL = "ERR_FATAL";

        /// <summary>
        /// Faturas pagas manualmente
        /// </summary>
        public const string MANUAL_PAY = "MANUAL_PAY";

        /// <summary>
        /// PDF criado
        /// </summary>
        public const string PDF = "PDF";

        /// <summary>
        /// PDF Não criado por algum erro interno
        /// </summary>
        public const string ERR_PDF = "ERR_PDF";

        /// <summary>
        /// Faturas enviadas por email
        /// </summary>
        public const string SENT = "SENT";

        /// <summary>
        /// Faturas pagas online com o link de documento já tratado
        /// </summary>
        public const string CASHED = "CASHED";

        /// <summary>
        /// Faturas de parceiro
        /// </summary>
        public const string PARTNER = "PARTNER";

        /// <summary>
        /// Faturas referentes a uma ordem de pagamento sobre um método de pagamento específico,
        /// que após tratamento do pagamento para saber se o mesmo foi aceite ou recusado, a estado da fatura deve ser atualizado.
        ///   - No caso de o pagamento ter sido aceite, estado de fatura mantém-se como "ONLINE_ACTION_REQUESTED".
        ///   - No caso de o pagamento ser recusado, estado de fatura tem de ser alterado de "ONLINE_ACTION_REQUESTED" para "ERR_PAY" e a descrição do erro deve ser guardada nos detalhes da fatura.
        /// </summary>
        public const string ONLINE_ACTION_REQUESTED = "ONLINE_ACTION_REQUESTED";
    }
}
