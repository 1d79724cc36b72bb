/*
 * Wraps an Intermec BarcodeReader and VirtualWedge behind IBarcodeReader. The constructor applies
 * symbology settings through IntermecScannerOptions, enables the scanner and then sets the wedge.
 * Start and Stop switch the scanner on and off, Terminate disables it, and Dispose closes the
 * reader and disconnects the AIDC service. Each handler is wrapped in its own
 * IntermecBarcodeReadListener, which is kept in a list so it can be found again by delegate for
 * removal.
 */
using Android.Content;

using Intermec.Aidc;
using TaltaTor.Core.Barcode;
using System.Linq;

namespace ValvaRex.Barcode
{
    public class IntermecBarcodeReader : IBarcodeReader
    {
        private BarcodeReader _intermecReader;
        private VirtualWedge _intermecVirtualWedge;
        private IntermecScannerOptions _intermecOptions;
        private System.Collections.Generic.List<IntermecBarcodeReadListener> _Listeners = new System.Collections.Generic.List<IntermecBarcodeReadListener>();

        /// <summary>
        /// The wedge defaults to disabled.
        /// </summary>
        public IntermecBarcodeReader() : this(false)
        {
        }

        public IntermecBarcodeReader(bool wedgeEnabled)
        {
            _intermecReader = new BarcodeReader();
            _intermecVirtualWedge = new VirtualWedge();

            // The reader's Symbology object is changed through the options wrapper and then
            // assigned back to the reader.
            _intermecOptions = new IntermecScannerOptions(_intermecReader.Symbology);
            _intermecOptions.SetSymbologyOptions();

            _intermecReader.Symbology = _intermecOptions.GetSymbologyOptions();
            Initialize();
            _intermecVirtualWedge.SetEnable(wedgeEnabled);
        }

        private void Initialize()
        {
            _intermecReader.SetScannerEnable(true);
        }

        public void Start()
        {
            _intermecReader.SetScannerOn(true);
        }

        public void Stop()
        {
            _intermecReader.SetScannerOn(false);
        }

        public void Terminate()
        {
            _intermecReader.SetScannerEnable(false);
        }

        public void Dispose()
        {
            _intermecReader.Close();
            AidcManager.DisconnectService();
        }
        public void SetWedge(bool enabled)
        {
            _intermecVirtualWedge.SetEnable(enabled);
        }

        public void AddHandler(BarcodeScannerHandler h)
        {
            // Handlers are compared by delegate equality, so a duplicate add is ignored.
            bool exists = _Listeners.Any(l => l.GetHandler() == h);

            if (!exists)
            {
                IntermecBarcodeReadListener listener = new IntermecBarcodeReadListener(this, h);
                _Listeners.Add(listener);
                _intermecReader.AddBarcodeReadListener(listener);
            }
        }

        public void RemoveHandler(BarcodeScannerHandler h)
        {
            // An unknown handler gives null, which makes removal a no-op.
            var l = _Listeners.FirstOrDefault(k => k.GetHandler() == h);

            if (l != null)
            {
                _Listeners.Remove(l);
                _intermecReader.RemoveBarcodeReadListener(l);
            }
        }
    }
}
