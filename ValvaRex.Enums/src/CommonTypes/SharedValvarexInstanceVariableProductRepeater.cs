namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo Proucto
    /// </summary>
    public class SharedValvarexInstanceVariableProductRepeater: SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Construtor para variavel do tipo product.
        /// </summary>
        public SharedValvarexInstanceVariableProductRepeater()
        {

        }
    }
}
