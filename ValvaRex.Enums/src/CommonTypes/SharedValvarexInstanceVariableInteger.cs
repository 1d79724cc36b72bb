namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo inteiro.
    /// </summary>
    public class SharedValvarexInstanceVariableInteger : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Nullable so an unfilled field reads as null, not zero.
        /// </summary>
        public int? Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo inteiro.
        /// </summary>
        public SharedValvarexInstanceVariableInteger()
        {

        }
    }
}
