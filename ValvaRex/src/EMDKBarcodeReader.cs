/*
 * Serves as the app's barcode reader on EMDK devices. The constructor requests the EMDK manager,
 * which later calls OnOpened with it, and OnOpened applies a named profile once, remembered in
 * shared preferences. Scans enter through BarcodeReceived, which the broadcast receiver calls, and
 * are passed to every registered handler. Start and Stop do nothing; Terminate releases the manager.
 */
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base;
using Symbol.XamarinEMDK;
using System;
using System.Collections.Generic;
using ValvaRex.Utils;

namespace ValvaRex
{
    public class EMDKBarcodeReader : Java.Lang.Object, IBarcodeReader, EMDKManager.IEMDKListener
    {
        #region Private Variables

        private Context _Context = null;
        private EMDKManager _EMDKManager = null;

        /// <summary>
        /// Holds each handler at most once, because AddHandler and RemoveHandler check membership
        /// first.
        /// </summary>
        private List<BarcodeScannerHandler> _Handlers;

        #endregion

        #region Constructors

        public EMDKBarcodeReader(Context context)
        {
            _Context = context;

            EMDKResults results = EMDKManager.GetEMDKManager(Android.App.Application.Context, this);
            // Any status other than success throws, so a reader object never exists after a failed
            // manager request.
            if (results.StatusCode != EMDKResults.STATUS_CODE.Success)
            {
                throw new Exception("Status: EMDKManager object creation failed ...");
            }

            _Handlers = new List<BarcodeScannerHandler>();

        }

        public void OnClosed()
        {
            // Releases the barcode feature before the manager itself, then clears the field so a
            // later close does nothing.
            if (_EMDKManager != null)
            {
                _EMDKManager.Release(EMDKManager.FEATURE_TYPE.Barcode);
                _EMDKManager.Release();
            }
            _EMDKManager = null;
        }

        public void OnOpened(EMDKManager manager)
        {
            _EMDKManager = manager;

            // The stored flag stops the profile from being applied on every open, and the flag is
            // only written when the callback reports success.
            if (!SharedPreferencesUtil.GetProfileLoaded(_Context))
            {
                ProfileManager prof = (ProfileManager)_EMDKManager.GetInstance(EMDKManager.FEATURE_TYPE.Profile);
                prof.Data += ProfileProcessedCallback;
                EMDKResults results = prof.ProcessProfileAsync("ValvaRexProfile", ProfileManager.PROFILE_FLAG.Set, null);
            }
        }

        #endregion

        #region IBarcodeReader

        public void Terminate()
        {
            OnClosed();
        }

        public void Start() { }

        public void Stop() { }

        public void RemoveHandler(BarcodeScannerHandler h)
        {
            if (_Handlers.Contains(h))
                _Handlers.Remove(h);
        }

        public void AddHandler(BarcodeScannerHandler h)
        {
            if (!_Handlers.Contains(h))
                _Handlers.Add(h);
        }

        #endregion

        #region Public Methods

        public void BarcodeReceived(string barcode, string type)
        {
            // Each handler gets its own event arguments and runs in registration order on the
            // caller's thread.
            _Handlers.ForEach(h => h.Invoke(this, new BarcodeScannerEventArgs(barcode, type)));
        }

        private void ProfileProcessedCallback(object sender, ProfileManager.DataEventArgs e)
        {
            // On success the flag is stored; on any other status it logs, leaving the flag unset
            // so the next OnOpened tries the profile again.
            if (e.P0.Result.StatusCode == EMDKResults.STATUS_CODE.Success)
            {
                SharedPreferencesUtil.StoreProfileLoaded(_Context, true);
            }else
            {
                Android.Util.Log.Warn("EMDKBarcodeReader", "Profile processing status: " + e.P0.Result.StatusCode);
            }
        }

        #endregion
    }
}
