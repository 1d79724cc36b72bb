// Plain stand-in for Zebra's Symbol EMDK for Xamarin (Symbol.XamarinEMDK), which no registry
// serves for .NET 10. The manager opens at once and hands itself to the listener; a profile is
// reported as applied. The device's reader is the person at the terminal: DataWedge sends each
// code of the terminal's scan command as the broadcast the app's profile names (ValvaRexBarcode),
// which the app's receiver takes. Only the members the app calls.
using System;
using Android.Content;
using Android.Host;

namespace Symbol.XamarinEMDK
{
    public class EMDKResults
    {
        public enum STATUS_CODE
        {
            Success,
            Failure,
            Unknown,
            NullPointer,
            EmptyProfileName,
            EmdkNotOpened,
            CheckXml,
            PreviousRequestInProgress,
            Processing,
            NoDataListener,
            FeatureNotReadyToUse,
            FeatureNotSupported
        }

        public EMDKResults(STATUS_CODE statusCode)
        {
            StatusCode = statusCode;
        }

        public STATUS_CODE StatusCode { get; private set; }
    }

    public class EMDKManager : Java.Lang.Object
    {
        public enum FEATURE_TYPE
        {
            Profile,
            Barcode,
            Version
        }

        public interface IEMDKListener
        {
            void OnOpened(EMDKManager manager);
            void OnClosed();
        }

        private IEMDKListener _Listener;
        private ProfileManager _ProfileManager;
        private bool _Released;

        private EMDKManager(IEMDKListener listener)
        {
            _Listener = listener;
        }

        public static EMDKResults GetEMDKManager(Context context, IEMDKListener listener)
        {
            if (listener == null)
                return new EMDKResults(EMDKResults.STATUS_CODE.NullPointer);
            EMDKManager manager = new EMDKManager(listener);
            Terminal.Take("scan", code =>
            {
                if (code == "")
                    return "give the code: scan CODE";
                context.SendBroadcast(new Intent("ValvaRexBarcode").AddCategory(Intent.CategoryDefault)
                    .PutExtra("com.motorolasolutions.emdk.datawedge.data_string", code)
                    .PutExtra("com.motorolasolutions.emdk.datawedge.label_type", "LABEL-TYPE-CODE128"));
                return null;
            });
            listener.OnOpened(manager);
            return new EMDKResults(EMDKResults.STATUS_CODE.Success);
        }

        public Java.Lang.Object GetInstance(FEATURE_TYPE featureType)
        {
            if (_Released)
                return null;
            switch (featureType)
            {
                case FEATURE_TYPE.Profile:
                    return _ProfileManager ?? (_ProfileManager = new ProfileManager());
                default:
                    return null;
            }
        }

        public void Release(FEATURE_TYPE featureType)
        {
            if (featureType == FEATURE_TYPE.Profile)
                _ProfileManager = null;
        }

        public void Release()
        {
            _ProfileManager = null;
            _Released = true;
        }
    }

    public class ProfileManager : Java.Lang.Object
    {
        public enum PROFILE_FLAG
        {
            Set,
            Get,
            Reset,
            CheckCompatibility
        }

        public class ResultData
        {
            public ResultData(EMDKResults result)
            {
                Result = result;
            }

            public EMDKResults Result { get; private set; }
        }

        public class DataEventArgs : EventArgs
        {
            public DataEventArgs(ResultData p0)
            {
                P0 = p0;
            }

            public ResultData P0 { get; private set; }
        }

        public event EventHandler<DataEventArgs> Data;

        /// <summary>
        /// Applies (or reads) the named profile. The call itself returns Processing; the outcome
        /// comes through the Data event: Success when a profile name is given.
        /// </summary>
        public EMDKResults ProcessProfileAsync(string profileName, PROFILE_FLAG profileFlag, string[] extraData)
        {
            EMDKResults outcome = new EMDKResults(string.IsNullOrEmpty(profileName)
                ? EMDKResults.STATUS_CODE.EmptyProfileName
                : EMDKResults.STATUS_CODE.Success);
            EventHandler<DataEventArgs> handler = Data;
            if (handler == null)
                return new EMDKResults(EMDKResults.STATUS_CODE.NoDataListener);
            handler(this, new DataEventArgs(new ResultData(outcome)));
            return new EMDKResults(EMDKResults.STATUS_CODE.Processing);
        }
    }
}
