namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel para caso null
    /// </summary>
    public class SharedValvarexInstanceVariableEmpty: SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Construtor para variavel vazia.
        /// </summary>
        public SharedValvarexInstanceVariableEmpty()
        {

        }
    }
}
