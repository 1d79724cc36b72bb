/*
 * Supplies device facts to shared code: the current time as an OLE date, compact and full device
 * ids, screen size in dp, package and assembly version data, and the time zone id. The ids are a
 * SHA-1 over the Android id plus, on older systems, the telephony device id and SIM serial; the
 * compact id prefers the hardware serial. Most members reach the system through mainActivity,
 * which falls back to MPApp's activity while no activity is set.
 */
using Android.OS;
using Android.Provider;
using Android.Telephony;
using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using ValvaRex.Base;

namespace ValvaRex
{
    class MPDevice : IDevice
    {
        Android.App.Activity _mainActivity = null;
        public Android.App.Activity mainActivity
        {
            get
            { // this is for laziness. we can reference the static method from this object
                // The fallback is read again on each access and is never stored in the field.
                if (_mainActivity == null)
                    return MPApp.Instance.mainActivity;
                return _mainActivity;
            }
            set
            {
                _mainActivity = value;
            }
        }

        public double GetDeviceDateTimeNow()
        {
            // OADate counts days since 30 December 1899 as a double, so noon shows as a fractional
            // part of .5.
            return DateTime.Now.ToOADate();
        }

        public void SetSystemIdleTimer(bool enabled)
        {
            // Only logs a not-implemented entry; the idle timer is left as it is.
            MPApp.Instance.Logger.Write("SetSystemIdleTimer : NotImplementedException", LogType.Default, LogLevel.Info);
        }

        public string GetCompactDeviceId()
        {
            // An empty serial or one equal to unknown, ignoring case, switches to the hash. The
            // hash is cut to its first five bytes, each in unpadded hex, so 0x0A prints as A and
            // the result is 5 to 10 characters long.
            if (string.IsNullOrEmpty(Android.OS.Build.Serial) || Android.OS.Build.Serial.ToLower() == "unknown")
            {
                var deviceIdBytes = GetDeviceIdBytes();
                return string.Format("{0:X}{1:X}{2:X}{3:X}{4:X}", deviceIdBytes[0], deviceIdBytes[1], deviceIdBytes[2], deviceIdBytes[3], deviceIdBytes[4]);
            }
            else
                return Android.OS.Build.Serial;
        }
        public string GetDeviceId()
        {
            var deviceIdBytes = GetDeviceIdBytes();
            // All 20 SHA-1 bytes are written in unpadded hex, so the id is 20 to 40 characters
            // long.
            return string.Join("", deviceIdBytes.Select(b => string.Format("{0:X}", b)));
        }

        byte[] GetDeviceIdBytes()
        {
            string deviceId = string.Empty;
            string simId = string.Empty;

            // Below API level 29 the telephony device id and SIM serial are read; from level 29
            // on, both stay empty and only the Android id varies.
            if ((int)Android.OS.Build.VERSION.SdkInt < 29)
            {
                var telephonyMgr = (TelephonyManager)mainActivity.ApplicationContext.GetSystemService(Android.Content.Context.TelephonyService);
                if (telephonyMgr != null)
                {
                    if (!string.IsNullOrEmpty(telephonyMgr.DeviceId))
                        deviceId = telephonyMgr.DeviceId;
                    if (!string.IsNullOrEmpty(telephonyMgr.SimSerialNumber))
                        simId = telephonyMgr.SimSerialNumber;
                }
            }

            var androidId =
                Settings.Secure.GetString(mainActivity.ApplicationContext.ContentResolver,
                Settings.Secure.AndroidId);
            var sha1 = new SHA1Managed();

            // The parts are joined with a bar, for example androidId|deviceId|simId, and the SHA-1
            // of their UTF-8 bytes is always 20 bytes.
            return sha1.ComputeHash(Encoding.UTF8.GetBytes((string.Join("|", androidId, deviceId, simId))));
        }

        public int GetScreenPixelSize_Width()
        {
            var metrics = mainActivity.Resources.DisplayMetrics;
            // Pixels divided by density gives dp, truncated by the cast; for example, 1080 px at
            // density 3.0 gives 360.
            return (int)(metrics.WidthPixels / metrics.Density);
        }

        public int GetScreenPixelSize_Height()
        {
            var metrics = mainActivity.Resources.DisplayMetrics;
            return (int)(metrics.HeightPixels / metrics.Density);
        }

        public string GetInstalledVersion()
        {
            var packageManager = Android.App.Application.Context.PackageManager;
            // Returns the integer version code as text, not the version name.
            string result = packageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionCode.ToString();
            return result;
        }

        public string AssemblyTitle
        {
            get
            {
                var a = CurrentAssembly;
                // Title and product are read from attributes on the executing assembly.
                var attribute = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyTitleAttribute), true);
                return attribute.Title;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                var a = CurrentAssembly;
                var attribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyProductAttribute), true);
                return attribute.Product;
            }
        }

        public string ProductName
        {
            get { return AssemblyProduct; }
        }

        public Version GetCurrentVersion()
        {
            var a = CurrentAssembly;
            return a.GetName().Version;
        }

        public string GetCurrentDirectory()
        {
            var a = CurrentAssembly;
            // CodeBase gives the assembly's location as a file URI; its local path is taken and
            // GetDirectoryName strips the file name from it.
            var codeBase = a.GetName().CodeBase;
            return Path.GetDirectoryName(new Uri(codeBase).LocalPath);
        }

        protected Assembly CurrentAssembly
        {
            get
            {
                return Assembly.GetExecutingAssembly();
            }
        }

        public string GetLocalTimeZoneInfoId()
        {
            // Returns the system's local time zone identifier.
            return TimeZoneInfo.Local.Id;
        }
    }
}
