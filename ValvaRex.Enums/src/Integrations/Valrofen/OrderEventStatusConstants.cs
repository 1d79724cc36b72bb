namespace ValvaRex.Enums.Integrations.Valrofen
{
    /// <summary>
    /// Statuses are strings, not numbers, so any ordering is textual. For example, "10" sorts
    /// before "3" and "-99" before "-1", which differs from the numeric order.
    /// </summary>
    [EnumGenerate]
    public class OrderEventStatusConstants

    {
        /// <summary>Stato lavoro in apertura</summary>
        public const string ToOpen = "-1";
        /// <summary>Stato lavoro aperto</summary>
        public const string Open = "1";
        /// <summary>Stato lavoro in preparazione</summary>
        public const string Preparation = "3";
        /// <summary>Stato lavoro in scavo</summary>
        public const string Digging = "4";
        /// <summary>Stato lavoro in riparazione</summary>
        public const string Repairing = "5";
        /// <summary>Stato lavoro in ripristino</summary>
        public const string Restoring = "6";
        /// <summary>Stato lavoro in chiusura</summary>
        public const string Closing = "7";
        /// <summary>Stato lavoro in rispristino della viabilità</summary>
        public const string RestoringViability = "8";
        /// <summary>Stato lavoro in sospensione</summary>
        public const string Suspendend = "9";
        /// <summary>Stato lavoro abortito</summary>
        public const string Aborted = "-99";
        /// <summary>Stato lavoro interruzione</summary>
        public const string Interruption = "10";
    }
}
