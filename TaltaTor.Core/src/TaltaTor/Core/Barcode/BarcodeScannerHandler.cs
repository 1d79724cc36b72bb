using System;
using System.Threading.Tasks;

namespace TaltaTor.Core.Barcode
{
    /// <summary>
    /// Called with each barcode read.
    /// </summary>
    public delegate Task BarcodeScannerHandler(object sender, BarcodeScannerEventArgs e);

    /// <summary>
    /// One barcode read: the decoded text, its symbology, and whether it came from a photo of the
    /// camera rather than from the scanner.
    /// </summary>
    public class BarcodeScannerEventArgs : EventArgs
    {
        public BarcodeScannerEventArgs(string data, string barcodeType) : this(data, barcodeType, string.Empty, false)
        {
        }

        public BarcodeScannerEventArgs(string data, string barcodeType, string source, bool fromPhotoScanner)
        {
            Data = data;
            BarcodeType = barcodeType;
            Source = source;
            FromPhotoScanner = fromPhotoScanner;
        }

        public string Data { get; private set; }

        public string BarcodeType { get; private set; }

        public string Source { get; private set; }

        public bool FromPhotoScanner { get; private set; }
    }
}
