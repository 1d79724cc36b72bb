namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo decimal.
    /// </summary>
    public class SharedValvarexInstanceVariableDecimalRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Double per repeated row; null when unfilled.
        /// </summary>
        public double? Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo decimal.
        /// </summary>
        public SharedValvarexInstanceVariableDecimalRepeater()
        {

        }
    }
}
