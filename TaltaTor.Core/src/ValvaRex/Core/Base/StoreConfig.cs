/*
 * Holds the store, app version and sync version of an installed build and checks whether that
 * version meets a required minimum. CheckRevisionMinVersion dispatches on the store: Android,
 * Zebra and Seltris compare both strings as whole integers, iOS compares them as dotted versions,
 * and any other store fails the check.
 */
using System;
using ValvaRex.Enums.Model;

namespace ValvaRex.Core.Base
{
    public class StoreConfig
    {
        public TStore Store { get; private set; }
        public string AppVersion { get; private set; }
        public int SyncVersion { get; private set; }

        public StoreConfig(TStore store, string appVersion, int syncVersion)
        {
            Store = store;
            AppVersion = appVersion;
            SyncVersion = syncVersion;
        }

        public bool CheckRevisionMinVersion(string minVersion)
        {
            switch(Store)
            {
                case TStore.ANDROID:
                    return CheckRevisionMinVersionAndroid(minVersion);
                case TStore.ZEBRA:
                    return CheckRevisionMinVersionZebra(minVersion);
                case TStore.IOS:
                    return CheckRevisionMinVersionIos(minVersion);
                case TStore.SELTRIS:
                    return CheckRevisionMinVersionSeltris(minVersion);
                default:
                    return false;
            }            
        }

        private bool CheckRevisionMinVersionAndroid(string minVersion)
        {
            // Both strings must parse as integers or Convert throws; for example minimum "12"
            // against AppVersion "15" gives 12 > 15 false, so it passes, and equal values pass
            // too.
            if (Convert.ToInt32(minVersion) > Convert.ToInt32(AppVersion))
            {
                return false;
            }
            return true;
        }

        private bool CheckRevisionMinVersionZebra(string minVersion)
        {
            if (Convert.ToInt32(minVersion) > Convert.ToInt32(AppVersion))
            {
                return false;
            }
            return true;
        }

        private bool CheckRevisionMinVersionIos(string minVersion)
        {
            // A minimum of "0" passes for any AppVersion without parsing it.
            if(minVersion == "0")
            {
                return true;
            }
            // Version needs at least major and minor parts, so a one-character minimum like "3"
            // becomes "3.0".
            if(minVersion.Length == 1)
            {
                minVersion += ".0";
            }
            Version minV = new Version(minVersion);
            Version appV = new Version(AppVersion);

            // Comparison is part by part, so "1.10" counts above "1.9".
            if(minV > appV)
            {
                return false;
            }
            return true;
        }

        private bool CheckRevisionMinVersionSeltris(string minVersion)
        {
            if (Convert.ToInt32(minVersion) > Convert.ToInt32(AppVersion))
            {
                return false;
            }
            return true;
        }
    }
}
