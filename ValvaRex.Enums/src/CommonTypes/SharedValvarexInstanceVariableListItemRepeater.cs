namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variável do tipo ListItem
    /// </summary>
    public class SharedValvarexInstanceVariableListItemRepeater: SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Selected list item code per repeated row.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Construtor para variável do tipo ListItem
        /// </summary>
        public SharedValvarexInstanceVariableListItemRepeater()
        {

        }
    }
}
