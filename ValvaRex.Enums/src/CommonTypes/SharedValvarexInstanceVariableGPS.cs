namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo GPS.
    /// </summary>
    public class SharedValvarexInstanceVariableGPS : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Construtor para variavel do tipo GPS.
        /// </summary>
        public SharedValvarexInstanceVariableGPS()
        {

        }
    }
}
