namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo Photo.
    /// </summary>
    public class SharedValvarexInstanceVariablePhoto : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Construtor para variavel do tipo Photo.
        /// </summary>
        public SharedValvarexInstanceVariablePhoto()
        {

        }
    }
}
