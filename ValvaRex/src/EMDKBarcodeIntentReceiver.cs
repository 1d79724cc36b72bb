/*
 * Takes scanner broadcasts and passes each one's data string and label type to the app's scanner,
 * but only when that scanner is an EMDKBarcodeReader.
 */
using Android.App;
using Android.Content;
using TaltaTor.Core.Base;

namespace ValvaRex
{
    public class EMDKBarcodeIntentReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // When the app, its scanner or the scanner type does not match, the scan is dropped
            // without notice.
            if (App.Instance != null && App.Instance.Scanner != null && App.Instance.Scanner is EMDKBarcodeReader)
            {
                ((EMDKBarcodeReader)App.Instance.Scanner).BarcodeReceived(
                    intent.GetStringExtra("com.motorolasolutions.emdk.datawedge.data_string"),
                    intent.GetStringExtra("com.motorolasolutions.emdk.datawedge.label_type"));
            }
        }
    }
}
