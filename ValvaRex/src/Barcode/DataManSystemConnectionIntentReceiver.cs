/*
 * Receiver declared in the manifest that reacts to USB device attachment and to its own permission
 * broadcast. It builds a DataManSystemBarcodeReader, which connects at construction, and installs
 * it with App.Instance.SetBarcodeReader. On attach it ignores the intent's contents and scans for
 * DataMan devices first, then accessories, taking the first found. With permission it builds the
 * reader at once; without it, it requests permission through a PendingIntent that broadcasts
 * DataManPermission back to this receiver. Detach and other actions do nothing.
 */
using Android.App;
using Android.Content;
using Android.Hardware.Usb;
using Android.Provider;
using Com.Cognex.Dataman.Sdk;
using Com.Cognex.Dataman.Sdk.Discovery;
using TaltaTor.Core.Base;
using Application = Android.App.Application;
using System;

namespace ValvaRex.Barcode
{
    /// <summary>
    /// The filter lists device attach, device detach and the permission action; the metadata
    /// entries point at XML resources describing which USB devices and accessories match.
    /// </summary>
    [BroadcastReceiver]
    [IntentFilter(new[] { UsbManager.ActionUsbDeviceAttached, UsbManager.ActionUsbDeviceDetached, DataManPermission })]
    [MetaData(UsbManager.ActionUsbDeviceAttached, Resource = "@xml/usb_device_filter")]
    [MetaData(UsbManager.ActionUsbAccessoryAttached, Resource = "@xml/accessory_filter")]
    public class DataManSystemConnectionIntentReceiver : BroadcastReceiver
    {
        // Must match both the permission case in OnReceive and the PendingIntent action, or
        // permission results will not be routed to ManageUsbPermission.
        public const string DataManPermission = "com.valvarex.valvarex.DATAMAN_PERMISSION";

        public DataManSystemConnectionIntentReceiver()
        {

        }

        public override void OnReceive(Context context, Intent intent)
        {
            // Built on every broadcast but used only by the attach branch; request code 0 and
            // flags 0.
            PendingIntent permissionIntent = PendingIntent.GetBroadcast(context, 0, new Intent(DataManPermission), 0);
            switch (intent.Action)
            {
                case UsbManager.ActionUsbDeviceAttached:
                    SetDataManReader(intent, permissionIntent);
                    break;
                case UsbManager.ActionUsbDeviceDetached:
                    break;
                case DataManPermission:
                    ManageUsbPermission(intent);
                    break;
                default:
                    break;
            }
        }

        // Rescans all attached DataMan hardware instead of reading the device from the intent, so
        // with several devices present the one chosen may differ from the one just attached.
        private void SetDataManReader(Intent intent, PendingIntent permissionIntent)
        {
            // This means DataMan was attached the first time.
            UsbManager usbManager = (UsbManager)Application.Context.GetSystemService(Context.UsbService);
            var usbDevices = UsbDiscoverer.GetDataManDevices(Application.Context);
            var usbAccessories = UsbDiscoverer.GetDataManAccessories(Application.Context);

            if (usbDevices.Count > 0)
            {
                var usbDevice = usbDevices.Values.GetEnumerator();
                usbDevice.MoveNext();
                var device = usbDevice.Current;
                if (usbManager.HasPermission(device))
                {
                    DataManSystemBarcodeReader dataManReader = new DataManSystemBarcodeReader(Application.Context, DataManSystem.CreateDataManSystemOverUsb(Application.Context, device));
                    App.Instance.SetBarcodeReader(dataManReader);
                }
                else
                {
                    // The user's answer comes back as a DataManPermission broadcast and is handled
                    // by ManageUsbPermission.
                    usbManager.RequestPermission(device, permissionIntent);
                }
            }

            else if (usbAccessories.Length > 0)
            {
                var usbAccessory = usbAccessories[0];
                if (usbManager.HasPermission(usbAccessory))
                {
                    DataManSystemBarcodeReader dataManReader = new DataManSystemBarcodeReader(Application.Context, DataManSystem.CreateDataManSystemOverUsbAccessory(Application.Context, usbAccessory));
                    App.Instance.SetBarcodeReader(dataManReader);
                }
                else
                {
                    usbManager.RequestPermission(usbAccessory, permissionIntent);
                }
            }
        }

        // A denied request does nothing. On a grant it prefers the device extra over the accessory
        // extra, using the standard UsbManager extra keys.
        private void ManageUsbPermission(Intent intent)
        {
            if (intent.GetBooleanExtra(UsbManager.ExtraPermissionGranted, false)) //Permission Granted
            {
                var device = (UsbDevice)intent.GetParcelableExtra(UsbManager.ExtraDevice);
                var accessory = (UsbAccessory)intent.GetParcelableExtra(UsbManager.ExtraAccessory);

                if (device != null)
                {
                    DataManSystemBarcodeReader dataManReader = new DataManSystemBarcodeReader(Application.Context, DataManSystem.CreateDataManSystemOverUsb(Application.Context, device));
                    App.Instance.SetBarcodeReader(dataManReader);
                }
                else if (accessory != null)
                {
                    DataManSystemBarcodeReader dataManReader = new DataManSystemBarcodeReader(Application.Context, DataManSystem.CreateDataManSystemOverUsbAccessory(Application.Context, accessory));
                    App.Instance.SetBarcodeReader(dataManReader);
                }
            }
        }
    }
}
