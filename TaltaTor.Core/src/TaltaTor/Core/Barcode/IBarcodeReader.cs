using System;

namespace TaltaTor.Core.Barcode
{
    /// <summary>
    /// A barcode scanner of the device; each read is handed to every registered handler.
    /// </summary>
    public interface IBarcodeReader : IDisposable
    {
        void Start();

        void Stop();

        void Terminate();

        void AddHandler(BarcodeScannerHandler h);

        void RemoveHandler(BarcodeScannerHandler h);
    }
}
