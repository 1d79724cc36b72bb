namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo Photo.
    /// </summary>
    public class SharedValvarexInstanceVariablePhotoRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Construtor para variavel do tipo Photo.
        /// </summary>
        public SharedValvarexInstanceVariablePhotoRepeater()
        {

        }
    }
}
