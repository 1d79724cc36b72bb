namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo texto.
    /// </summary>
    public class SharedValvarexInstanceVariableText : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Free text; null and empty are both kept as sent.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo text.
        /// </summary>
        public SharedValvarexInstanceVariableText()
        {

        }
    }
}
