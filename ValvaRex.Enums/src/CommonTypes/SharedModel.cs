namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Informação sobre o modelo aplicacional.
    /// </summary>
    public class SharedModel
    {
        /// <summary>
        /// O id do modelo interno.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// O título do modelo interno.
        /// </summary>
        public string Title { get; set; }
    }
}
