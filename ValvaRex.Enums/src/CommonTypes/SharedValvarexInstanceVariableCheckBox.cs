namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variável do tipo Checkbox
    /// </summary>
    public class SharedValvarexInstanceVariableCheckBox : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Nullable so unanswered stays distinct from false.
        /// </summary>
        public bool? Value { get; set; }

        /// <summary>
        /// Construtor da instância
        /// </summary>
        public SharedValvarexInstanceVariableCheckBox()
        {

        }
    }
}
