namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo decimal.
    /// </summary>
    public class SharedValvarexInstanceVariableDecimal : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Decimal fields map to double, so values may not round-trip exactly.
        /// </summary>
        public double? Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo decimal.
        /// </summary>
        public SharedValvarexInstanceVariableDecimal()
        {

        }
    }
}
