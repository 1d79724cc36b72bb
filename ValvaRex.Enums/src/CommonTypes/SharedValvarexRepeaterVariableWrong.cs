namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// FeedBack de variaveis do tipo repetidor.
    /// </summary>
    public class SharedValvarexRepeaterVariableWrong : SharedValvarexSingleVariableWrong
    {
        /// <summary>
        /// Posição da  <see cref="SharedValvarexInstanceVariableBase"/> associada a um repetidor.
        /// </summary>
        public int Position { get; set; }
    }
}
