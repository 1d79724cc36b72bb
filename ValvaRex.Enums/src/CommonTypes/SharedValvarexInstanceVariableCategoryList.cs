namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variável do tipo CategoryList.
    /// </summary>
    public class SharedValvarexInstanceVariableCategoryList : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Category value kept as a string, not parsed.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Construtor de instância.
        /// </summary>
        public SharedValvarexInstanceVariableCategoryList()
        {

        }
    }
}
