using System.Collections.Generic;

namespace TaltaTor.Core.Barcode
{
    /// <summary>
    /// Scanner of a device that has none: it keeps the handlers but never reads anything.
    /// </summary>
    public class DummyBarcodeScanner : IBarcodeReader
    {
        private readonly List<BarcodeScannerHandler> _Handlers = new List<BarcodeScannerHandler>();

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void Terminate()
        {
            _Handlers.Clear();
        }

        public void AddHandler(BarcodeScannerHandler h)
        {
            if (!_Handlers.Contains(h))
                _Handlers.Add(h);
        }

        public void RemoveHandler(BarcodeScannerHandler h)
        {
            _Handlers.Remove(h);
        }

        public void Dispose()
        {
            Terminate();
        }
    }
}
