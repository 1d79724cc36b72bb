using Intermec.Aidc;

namespace ValvaRex.Barcode
{
	public class IntermecScannerOptions
	{
		private Symbology _sym;
		public IntermecScannerOptions(Symbology sym)
		{
			_sym = sym;
		}

		/// <summary>
		/// Enables Code 128 with GS1-128, Code 39 and Interleaved 2 of 5, all with check digit
		/// verification off.
		/// </summary>
		public void SetSymbologyOptions()
		{
			_sym._Code128.SetEnable(true);
			// The VerifyCheckDigit setting specifies how Intermec scanners verify the check digit encoded in barcodes during reading operations. 
			_sym._Code128.SetVerifyCheckDigit(0); // Disable verify check character
			_sym._Code128.SetGS1_128Enable(true);
			// GS1-128 codes are read but the symbology identifier prefix is not added to the data.
			_sym._Code128.SetGS1_128IdentifierEnable(false);

			_sym._Code39.SetEnable(true);
			_sym._Code39.SetVerifyCheckDigit(0); // Disable verify check character

			_sym._Interleaved2Of5.SetEnable(true);
			// The I2of5 check digit stays in the data passed on, even though it is not verified.
			_sym._Interleaved2Of5.SetTransmitCheckDigitEnable(true);
			_sym._Interleaved2Of5.SetVerifyCheckDigit(0); // Disable verify check character
		}

		public Symbology GetSymbologyOptions()
		{
			return _sym;
		}
	}
}
