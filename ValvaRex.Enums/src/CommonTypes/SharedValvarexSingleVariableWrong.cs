namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// FeedBack de variaveis simples.
    /// </summary>
    public class SharedValvarexSingleVariableWrong
    {
        /// <summary>
        /// código da  <see cref="SharedValvarexInstanceVariableBase"/>.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Resultado do feedback da variavel.
        /// </summary>
        public SharedValvarexTypeVariableWrong Result { get; set; }
    }
}
