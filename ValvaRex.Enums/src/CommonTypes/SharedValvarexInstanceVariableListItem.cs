namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variável do tipo ListItem
    /// </summary>
    public class SharedValvarexInstanceVariableListItem : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Selected list item kept as its string code.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Construtor da variável do tipo ListItem
        /// </summary>
        public SharedValvarexInstanceVariableListItem()
        {

        }
    }
}
