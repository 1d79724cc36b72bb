/*
 * Chooses a barcode reader for the running Android device by matching the Build manufacturer,
 * brand, model and product strings against fixed rules in a set order, then by looking for readers
 * attached over USB, and finally falls back to a DummyBarcodeScanner. Each rule builds its reader
 * through a private helper. The EMDK and DataMan helpers also return the dummy reader when
 * construction throws or setup reports failure, so those cases still give the caller a usable
 * reader.
 */
using Android.Content;
using Android.OS;
using Intermec.Aidc;
using TaltaTor.Core.Barcode;
using System;
using System.Linq;

namespace ValvaRex.Barcode
{
    public static class BarcodeFactory
    {

        /// <summary>
        /// Rules are checked top to bottom and the first match wins. Each Build value is
        /// upper-cased before the Contains test, so a brand reported as "Zebra" still matches the
        /// literal "ZEBRA".
        /// </summary>
        public static IBarcodeReader GetImplementation(Context context)
        {
            if (Build.Manufacturer.ToUpper().Contains("DATALOGIC") || Build.Brand.ToUpper().Contains("DATALOGIC"))
            {
                return DataLogicImplementation();
            }

            if (Build.Model.ToUpper().Contains("CN51") || Build.Product.ToUpper().Contains("CN51"))
            {
                return IntermecImplementation();
            }

            if (Build.Manufacturer.ToUpper().Contains("ZEBRA") || Build.Brand.ToUpper().Contains("ZEBRA") ||
                Build.Manufacturer.ToUpper().Contains("MOTOROLA") || Build.Brand.ToUpper().Contains("MOTOROLA") ||
                Build.Model.ToUpper().Contains("TC55") || Build.Product.ToUpper().Contains("TC55") ||
                Build.Model.ToUpper().Contains("TC56") || Build.Product.ToUpper().Contains("TC56"))
            {
                return EMDKImplementation(context);
            }

            // USB discovery runs only when none of the Build rules matched. A single device or
            // accessory found is enough to use the DataMan reader.
            if (Com.Cognex.Dataman.Sdk.Discovery.UsbDiscoverer.GetDataManDevices(context).Count > 0 || Com.Cognex.Dataman.Sdk.Discovery.UsbDiscoverer.GetDataManAccessories(context).Count() > 0)
            {
                return DataManImplementation(context);
            }
            return new DummyBarcodeScanner();
        }

        private static IntermecBarcodeReader IntermecImplementation()
        {
            IntermecBarcodeReader scanner = null;

            // The first callback creates the reader and the second does nothing. The reader is
            // created only once the service listener reports back.
            var dummy = new IntermecServiceListener(() =>
            {
                scanner = new IntermecBarcodeReader();
            }, () =>
            {
            });

            AidcManager.ConnectService(Android.App.Application.Context, dummy);

            // Blocks the calling thread until the first callback has assigned scanner. If the
            // service never calls back, this method does not return.
            do { }
            while (scanner == null);

            return scanner;
        }

        private static IBarcodeReader EMDKImplementation(Context context)
        {
            try
            {
                return new EMDKBarcodeReader(context);
            }
            catch (Exception)
            {
                // Any exception from the EMDK reader constructor yields the dummy reader instead.
                return new DummyBarcodeScanner();
            }
        }

        private static IBarcodeReader DataManImplementation(Context context)
        {
            var zebraBarcodeReader = new DataManSystemBarcodeReader(context);

            // When SetupAndConnect returns false, the connected reader is dropped and the dummy is
            // returned.
            var zebraBarcodeReady = zebraBarcodeReader.SetupAndConnect();

            if (zebraBarcodeReady)
                return zebraBarcodeReader;

            return new DummyBarcodeScanner();

        }

        private static IBarcodeReader DataLogicImplementation()
        {
            return new DataLogicBarcodeReader();
        }
    }
}
