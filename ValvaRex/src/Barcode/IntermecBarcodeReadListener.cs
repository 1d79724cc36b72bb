/*
 * Passes each Intermec barcode-read callback to a BarcodeScannerHandler, sending the data and
 * symbology name along with the sender supplied at construction.
 */
using Intermec.Aidc;
using TaltaTor.Core.Barcode;
using System;

namespace ValvaRex.Barcode
{
    public class IntermecBarcodeReadListener : Java.Lang.Object, IBarcodeReadListener
    {
        private BarcodeScannerHandler handler;
        private object sender;
        public IntermecBarcodeReadListener(object s, BarcodeScannerHandler h)
        {
            handler = h;
            sender = s;
        }

        public void BarcodeRead(BarcodeReadEvent p0)
        {
            var event_args = new BarcodeScannerEventArgs(p0.BarcodeData, p0.SymbologyName);
            handler(sender, event_args);
        }

        /// <summary>
        /// Lets IntermecBarcodeReader find a listener by its handler when checking for duplicates
        /// and when removing.
        /// </summary>
        public BarcodeScannerHandler GetHandler()
        {
            return handler;
        }
    }
}
