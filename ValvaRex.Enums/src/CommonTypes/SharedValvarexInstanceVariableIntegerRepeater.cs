namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo inteiro para os repeater.
    /// </summary>
    public class SharedValvarexInstanceVariableIntegerRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Nullable so an empty row cell reads as null, not zero.
        /// </summary>
        public int? Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo inteiro.
        /// </summary>
        public SharedValvarexInstanceVariableIntegerRepeater()
        {

        }
    }
}
