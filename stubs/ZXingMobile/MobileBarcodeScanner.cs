// Plain stand-in for ZXing.Net.Mobile's camera scanner (ZXing.Mobile), which no registry serves
// for .NET 10. The result types (ZXing.Result, ZXing.BarcodeFormat) are the served ZXing.Net's.
// This host has no camera, so Scan ends as a cancelled scan does: with a null result. Only the
// members the app calls.
using System.Threading.Tasks;
using Android.App;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool UseCode39ExtendedMode { get; set; }
        public bool UseNativeScanning { get; set; }
        public bool? TryHarder { get; set; }
    }

    public class MobileBarcodeScanner
    {
        public static Application Application { get; private set; }

        public static void Initialize(Application application)
        {
            Application = application;
        }

        public bool UseCustomOverlay { get; set; }
        public string TopText { get; set; }
        public string BottomText { get; set; }

        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            return Task.FromResult<Result>(null);
        }

        public Task<Result> Scan()
        {
            return Scan(new MobileBarcodeScanningOptions());
        }
    }
}
