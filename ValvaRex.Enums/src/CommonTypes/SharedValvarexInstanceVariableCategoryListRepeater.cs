namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variável do tipo CategoryList.
    /// </summary>
    public class SharedValvarexInstanceVariableCategoryListRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Category value per repeated row, kept as a string.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Construtor de instância.
        /// </summary>
        public SharedValvarexInstanceVariableCategoryListRepeater()
        {

        }
    }
}
