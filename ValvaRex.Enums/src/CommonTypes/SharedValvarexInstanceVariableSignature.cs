namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo Signature.
    /// </summary>
    public class SharedValvarexInstanceVariableSignature : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Construtor para variavel do tipo Signature.
        /// </summary>
        public SharedValvarexInstanceVariableSignature()
        {

        }
    }
}
