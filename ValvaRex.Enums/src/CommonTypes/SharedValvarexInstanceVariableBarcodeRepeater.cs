namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo Barcode.
    /// </summary>
    public class SharedValvarexInstanceVariableBarcodeRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Barcode per repeated row, read as text.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo Barcode.
        /// </summary>
        public SharedValvarexInstanceVariableBarcodeRepeater()
        {

        }
    }
}
