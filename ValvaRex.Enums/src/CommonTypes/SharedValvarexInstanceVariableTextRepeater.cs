namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo texto.
    /// </summary>
    public class SharedValvarexInstanceVariableTextRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Free text per repeated row; null allowed.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo text.
        /// </summary>
        public SharedValvarexInstanceVariableTextRepeater()
        {

        }
    }
}
