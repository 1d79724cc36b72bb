namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel para caso null
    /// </summary>
    public class SharedValvarexInstanceVariableEmptyRepeater: SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Construtor para variavel vazia.
        /// </summary>
        public SharedValvarexInstanceVariableEmptyRepeater()
        {

        }
    }
}
