namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo Signature.
    /// </summary>
    public class SharedValvarexInstanceVariableSignatureRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Construtor para variavel do tipo Signature.
        /// </summary>
        public SharedValvarexInstanceVariableSignatureRepeater()
        {

        }
    }
}
