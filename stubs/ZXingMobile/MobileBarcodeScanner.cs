// Plain stand-in for ZXing.Net.Mobile's camera scanner (ZXing.Mobile), which no registry serves
// for .NET 10. The result types (ZXing.Result, ZXing.BarcodeFormat) are the served ZXing.Net's.
// The camera is the person at the terminal: while Scan is open, the terminal's scan command gives
// the code read (none cancels the scan, a null result). Only the members the app calls.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Host;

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
            var result = new TaskCompletionSource<Result>(TaskCreationOptions.RunContinuationsAsynchronously);
            Func<string, string> reader = null;
            reader = Terminal.Take("scan", code =>
            {
                Terminal.Take("scan", reader);
                result.SetResult(code == "" ? null : new Result(code, null, null, BarcodeFormat.CODE_128));
                return null;
            });
            Terminal.Show("the camera is open: scan CODE reads a code, scan alone cancels");
            return result.Task;
        }

        public Task<Result> Scan()
        {
            return Scan(new MobileBarcodeScanningOptions());
        }
    }
}
