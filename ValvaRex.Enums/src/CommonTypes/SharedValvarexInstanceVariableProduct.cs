namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo Proucto
    /// </summary>
    public class SharedValvarexInstanceVariableProduct : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Construtor para variavel do tipo product.
        /// </summary>
        public SharedValvarexInstanceVariableProduct()
        {

        }
    }
}
