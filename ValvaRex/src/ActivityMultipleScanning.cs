namespace ValvaRex
{
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Widget;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using TaltaTor.Core.Barcode;
    using TaltaTor.Core.Utils.Strings;
    using ValvaRex.Core.ViewModels;
    using ValvaRex.Parcelable;

    /// <summary>
    /// Multiple scanning of agenda events: each serial number scanned (or typed and confirmed)
    /// copies the reference instance into the agenda event of that serial number. Leaving returns
    /// to the agenda named in REDIRECT_ACTIVITY with the events done, as leaving a workflow does.
    /// </summary>
    [Activity(Label = "", Name = "com.ValvaRex.ValvaRex.ActivityMultipleScanning", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ActivityMultipleScanning : AppForm
    {
        /// <summary>
        /// Extra keys written by AndroidAgendaMultiscanManager.
        /// </summary>
        private const string uiInstanceExtra = "UI_INSTANCE";
        private const string eventInfoList = "EVENTINFO_LIST";
        private const string redirectActivity = "REDIRECT_ACTIVITY";

        private MultipleScanningViewModel _ViewModel;

        private EditText _BarcodeText;
        private TextView _LastBarcodeText;
        private TextView _NumberOfInstancesText;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (IsFinishing) return;

            SetContentView(Resource.Layout.ActivityMultipleScanning);
            this.SupportActionBar.Hide();

            _BarcodeText = FindViewById<EditText>(Resource.Id.txtBarcode);
            _LastBarcodeText = FindViewById<TextView>(Resource.Id.lblLastBarcode);
            _NumberOfInstancesText = FindViewById<TextView>(Resource.Id.lblNumberOfInstances);

            var confirmButton = FindViewById<Button>(Resource.Id.btnConfirm);
            confirmButton.Text = "Confirm".translate();
            confirmButton.Click += async (sender, e) => await Enqueue(_BarcodeText.Text);

            var exitButton = FindViewById<Button>(Resource.Id.btnExit);
            exitButton.Text = "Exit".translate();
            exitButton.Click += (sender, e) => Exit();

            _ViewModel = new MultipleScanningViewModel();
            _ViewModel.PropertyChanged += OnViewModelPropertyChanged;

            try
            {
                // The events travel as parcelables and come back as EventInfo; the reference
                // instance is one of them.
                var events = Intent.GetParcelableArrayListExtra(eventInfoList).Cast<EventInfoParcelable>().Select(p => p.GetEventInfo()).ToList();
                _ViewModel.InitializeData(new Guid(Intent.GetStringExtra(uiInstanceExtra)), events);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
            BindFromViewModel();
        }

        protected override async Task OnBarcodeScan(object sender, BarcodeScannerEventArgs e)
        {
            await Enqueue(e.Data);
        }

        public override void OnBackPressed()
        {
            Exit();
        }

        /// <summary>
        /// A rejected serial number shows its message; the barcode is cleared either way, so the
        /// next scan starts afresh.
        /// </summary>
        private async Task Enqueue(string barcode)
        {
            ShowInfoPanelWait(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Please wait loading data"));
            try
            {
                _ViewModel.Barcode = barcode?.Trim();
                await _ViewModel.EnqueueCommandAsync();
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
            finally
            {
                _ViewModel.CleanCommand();
                HideInfoPanel();
            }
        }

        /// <summary>
        /// The view model raises its changes on the copying thread.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RunOnUiThread(BindFromViewModel);
        }

        private void BindFromViewModel()
        {
            _BarcodeText.Text = _ViewModel.Barcode;
            _LastBarcodeText.Text = "Last serial number".translate() + ": " + _ViewModel.LastBarcode;
            _NumberOfInstancesText.Text = "Instances".translate() + ": " + _ViewModel.NumberOfInstancesAdded;
        }

        /// <summary>
        /// Goes back to the agenda; when instances were added it asks for a sync and names the
        /// events done, so the agenda shows them done before the sync ends.
        /// </summary>
        private void Exit()
        {
            var uiEventDoneList = _ViewModel.GetListOfUiEventDone().Select(uiEvent => uiEvent.ToString()).ToList();

            Intent intentExit = new Intent(this, Type.GetType(Intent.GetStringExtra(redirectActivity)));
            if (uiEventDoneList.Count > 0)
            {
                intentExit.PutExtra("Sync", true);
                intentExit.PutStringArrayListExtra("UiEventDoneList", uiEventDoneList);
            }
            StartActivity(intentExit);
            Finish();
        }
    }
}
