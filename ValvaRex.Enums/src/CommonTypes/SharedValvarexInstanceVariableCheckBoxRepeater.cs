namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variável do tipo CheckBox
    /// </summary>
    public class SharedValvarexInstanceVariableCheckBoxRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Nullable so unanswered differs from false in a row.
        /// </summary>
        public bool? Value { get; set; }

        /// <summary>
        /// Construtor de instância
        /// </summary>
        public SharedValvarexInstanceVariableCheckBoxRepeater()
        {

        }
    }
}
