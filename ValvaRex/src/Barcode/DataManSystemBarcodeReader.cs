/*
 * Connects to a Cognex DataMan reader over USB, as a device or as an accessory, and passes each
 * decoded string to the registered handlers. The two-argument constructor connects a given
 * DataManSystem at once. With the one-argument constructor, SetupAndConnect finds the first device
 * or accessory; if USB permission is missing, it requests it through a broadcast that the nested
 * receiver answers by connecting. The instance is itself the SDK's listener: a missed heartbeat
 * disconnects, and a disconnect replaces the app's reader with a DummyBarcodeScanner. A static
 * flag, shared by all instances, marks a pending permission request.
 */
using Android.App;
using Android.Content;
using Android.Hardware.Usb;
using Android.OS;
using Android.Provider;
using Com.Cognex.Dataman.Sdk;
using Com.Cognex.Dataman.Sdk.Discovery;
using TaltaTor.Core.Base;
using TaltaTor.Core.Barcode;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ValvaRex.Barcode
{
    public class DataManSystemBarcodeReader : Java.Lang.Object, IBarcodeReader, DataManSystem.IOnConnectedListener, DataManSystem.IOnConnectionErrorListener, DataManSystem.IOnDisconnectedListener, DataManSystem.IOnReadStringArrivedListener, DataManSystem.IOnImageArrivedListener, DataManSystem.IOnImageGraphicsArrivedListener, DataManSystem.IOnHeartbeatResponseMissedListener, DataManSystem.IOnLiveImageArrivedListener
    {
        /// <summary>
        /// Action of the permission broadcast; the same string is used for the receiver's
        /// IntentFilter and for the PendingIntent, so all three must stay equal.
        /// </summary>
        public const string InitializeDataManPermission = "com.valvarex.valvarex.INITIALIZE_DATAMAN_PERMISSION";
        private class DataManInitializeReceiver : BroadcastReceiver
        {
            private DataManSystemBarcodeReader _Reader;
            public DataManInitializeReceiver(DataManSystemBarcodeReader reader)
            {
                _Reader = reader;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                var action = intent.Action;

                // Broadcasts with any other action are ignored and leave the receiver registered.
                if (InitializeDataManPermission.Equals(action))
                {
                    if (intent.GetBooleanExtra("permission", false)) //Permission Granted
                    {
                        var device = (UsbDevice)intent.GetParcelableExtra("device");
                        var accessory = (UsbAccessory)intent.GetParcelableExtra("accessory");

                        // A device extra wins over an accessory extra; when neither is present,
                        // nothing connects even though permission was granted.
                        if (device != null)
                        {
                            _Reader.Connect(DataManSystem.CreateDataManSystemOverUsb(context, device));
                        }
                        else if (accessory != null)
                        {
                            _Reader.Connect(DataManSystem.CreateDataManSystemOverUsbAccessory(context, accessory));
                        }
                    }
                    // Runs whether permission was granted or denied: clearing the static flag ends
                    // the polling loop in SetupAndConnect, and unregistering means only the first
                    // matching broadcast after registration is handled.
                    _PermissionRequested = false;
                    _Reader._Context.UnregisterReceiver(_Reader._PermissionReceiver);
                }
            }
        }

        private Context _Context;
        private PendingIntent _PermissionIntent;
        private DataManSystem _DataManSystem;
        /// <summary>
        /// Registered with the context in each constructor and unregistered either by itself after
        /// a permission result or by Terminate.
        /// </summary>
        private readonly DataManInitializeReceiver _PermissionReceiver;
        private List<BarcodeScannerHandler> _Handlers;

        /// <summary>
        /// Static, so one pending request on any instance holds the wait loop of every instance
        /// that is polling it.
        /// </summary>
        private static bool _PermissionRequested = false;

        public DataManSystemBarcodeReader(Context context)
        {
            _Handlers = new List<BarcodeScannerHandler>();
            _PermissionReceiver = new DataManInitializeReceiver(this);
            _Context = context;
            _Context.RegisterReceiver(_PermissionReceiver, new IntentFilter(InitializeDataManPermission));
            // Request code 0 and flags 0; the broadcast goes to the receiver registered just
            // above.
            _PermissionIntent = PendingIntent.GetBroadcast(_Context, 0, new Intent(InitializeDataManPermission), 0);

        }

        /// <summary>
        /// The receiver is registered before Connect, and the PendingIntent is created after it, so
        /// the intent exists only once Connect has returned.
        /// </summary>
        public DataManSystemBarcodeReader(Context context, DataManSystem dms)
        {
            _Handlers = new List<BarcodeScannerHandler>();
            _PermissionReceiver = new DataManInitializeReceiver(this);

            _Context = context;

            _Context.RegisterReceiver(_PermissionReceiver, new IntentFilter(InitializeDataManPermission));

            Connect(dms);

            _PermissionIntent = PendingIntent.GetBroadcast(_Context, 0, new Intent(InitializeDataManPermission), 0);

        }

        /// <summary>
        /// Stores the system, chooses the result types, attaches this instance to the SDK callbacks
        /// and then connects. Any exception is caught and dropped, so callers get no sign that
        /// setup or connecting failed.
        /// </summary>
        public void Connect(DataManSystem dms)
        {
            try
            {
                _DataManSystem = dms;

                _DataManSystem.ResultTypes = Java.Util.EnumSet.Of(ResultType.ReadString, ResultType.ReadXml, ResultType.XmlStatistics, ResultType.Image, ResultType.ImageGraphics);
                _DataManSystem.SetOnConnectedListener(this);
                _DataManSystem.SetOnDisconnectedListener(this);
                _DataManSystem.SetOnReadStringArrivedListener(this);
                _DataManSystem.SetOnImageArrivedListener(this);
                _DataManSystem.SetOnImageGraphicsArrivedListener(this);
                _DataManSystem.SetOnConnectionErrorListener(this);
                _DataManSystem.SetOnHeartbeatResponseMissedListener(this);
                // When a heartbeat response is missed, OnHeartbeatResponseMissed is called, and it
                // disconnects.
                _DataManSystem.EnableHeartbeat(10000);

                _DataManSystem.Connect();
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Returns false when no DataMan device or accessory is found. It returns true when
        /// permission was already held and Connect was called, whatever Connect's outcome.
        /// Otherwise it returns whether permission is held after the request. Devices are preferred
        /// over accessories, and only the first of each is used.
        /// </summary>
        public bool SetupAndConnect()
        {
            UsbManager usbManager = (UsbManager)_Context.GetSystemService(Context.UsbService);
            var usbDevices = UsbDiscoverer.GetDataManDevices(_Context);
            var usbAccessories = UsbDiscoverer.GetDataManAccessories(_Context);

            if (usbDevices.Count > 0)
            {
                // Takes the first value the dictionary enumerates; with several devices, which one
                // is chosen depends on the map's order.
                var usbDevice = usbDevices.Values.GetEnumerator();
                usbDevice.MoveNext();
                var device = usbDevice.Current;
                if (usbManager.HasPermission(device))
                {
                    Connect(DataManSystem.CreateDataManSystemOverUsb(_Context, device));
                    return true;
                }
                else
                {
                    _PermissionRequested = true;
                    usbManager.RequestPermission(device, _PermissionIntent);
                    // Blocks the calling thread, polling once a second, until the receiver clears
                    // the flag; on the main thread it does not wait, since the broadcast could not
                    // be delivered, and the receiver connects later.
                    while (_PermissionRequested && Looper.MyLooper() != Looper.MainLooper)
                    {
                        Task.Delay(1000).Wait();
                    }
                    // Reports only whether permission is now held; the connection itself is made
                    // by the receiver's OnReceive, not here.
                    return usbManager.HasPermission(device);
                }
            }
            else if (usbAccessories.Length > 0)
            {
                var usbAccessory = usbAccessories[0];
                if (usbManager.HasPermission(usbAccessory))
                {
                    Connect(DataManSystem.CreateDataManSystemOverUsbAccessory(_Context, usbAccessory));
                    return true;
                }
                else
                {
                    _PermissionRequested = true;
                    usbManager.RequestPermission(usbAccessory, _PermissionIntent);
                    // Same polling as in the device branch: it waits on worker threads only.
                    while (_PermissionRequested && Looper.MyLooper() != Looper.MainLooper)
                    {
                        Task.Delay(1000).Wait();
                    }
                    return usbManager.HasPermission(usbAccessory);
                }
            }
            return false;
        }

        public void OnConnected(DataManSystem dms) { }

        /// <summary>
        /// Vibrates for 100 on every read, then calls each handler synchronously in the order
        /// added. The symbology is always null here, and the task a handler returns is not awaited.
        /// </summary>
        public void OnReadStringArrived(DataManSystem dms, int resultId, string readString)
        {
            Vibrator vibrator = (Vibrator)_Context.GetSystemService(Context.VibratorService);
            vibrator.Vibrate(100);

            _Handlers.ForEach(a => a(this, new BarcodeScannerEventArgs(readString, null)));
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        /// <summary>
        /// UnregisterReceiver throws IllegalArgumentException when the receiver is not registered,
        /// which happens after the receiver has already unregistered itself following a permission
        /// result; that case is swallowed.
        /// </summary>
        public void Terminate()
        {
            try
            {
                _Context.UnregisterReceiver(_PermissionReceiver);
            }
            catch (Java.Lang.IllegalArgumentException)
            {
            }
        }

        /// <summary>
        /// Only a disposing call unregisters the receiver; the DataManSystem connection is left as
        /// it is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Terminate();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are matched by delegate equality; removing an unknown handler does nothing.
        /// </summary>
        public void RemoveHandler(BarcodeScannerHandler h)
        {
            if (_Handlers.Contains(h))
            {
                _Handlers.Remove(h);
            }
        }

        /// <summary>
        /// Duplicate delegates are skipped, so each handler is called once per read.
        /// </summary>
        public void AddHandler(BarcodeScannerHandler h)
        {
            if (!_Handlers.Contains(h))
            {
                _Handlers.Add(h);
            }
        }
        public void OnConnectionError(DataManSystem dms, Java.Lang.Exception exception)
        {
        }

        public void OnDisconnected(DataManSystem dms)
        {
            //Falls back to Consumer's scanner
            App.Instance.SetBarcodeReader(new DummyBarcodeScanner());
        }

        public void OnImageArrived(DataManSystem dms, int resultId, Android.Graphics.Bitmap image)
        {

        }

        public void OnImageGraphicsArrived(DataManSystem dms, int resultId, string imageGraphics)
        {

        }

        /// <summary>
        /// Uses the stored system rather than the dms argument. Once the SDK reports the disconnect
        /// through OnDisconnected, the app's reader is replaced.
        /// </summary>
        public void OnHeartbeatResponseMissed(DataManSystem dms)
        {
            _DataManSystem.Disconnect();
        }

        public void OnLiveImageArrived(DataManSystem dms, Android.Graphics.Bitmap image)
        {
        }
    }
}
