namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo Barcode.
    /// </summary>
    public class SharedValvarexInstanceVariableBarcode : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Barcode read as text, so leading zeros survive.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo Barcode.
        /// </summary>
        public SharedValvarexInstanceVariableBarcode()
        {

        }
    }
}
