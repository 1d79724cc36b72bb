namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo GPS.
    /// </summary>
    public class SharedValvarexInstanceVariableGPSRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Construtor para variavel do tipo GPS.
        /// </summary>
        public SharedValvarexInstanceVariableGPSRepeater()
        {

        }
    }
}
