using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Utils.Strings;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Base of the picker dialogs of the workflow controls: a search box, a list filled page by
    /// page in the background, and Ok / Cancel. A row tap only selects it; Ok hands the selected
    /// row to the control.
    /// </summary>
    public abstract class SearchListDialog : Dialog
    {
        protected readonly AppForm _AppForm;

        protected EditText _SearchText;
        protected ListView _ResultList;

        private readonly string _InitialSearchText;

        protected SearchListDialog(AppForm appForm, string searchText) : base(appForm)
        {
            _AppForm = appForm;
            _InitialSearchText = searchText;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            View view = LayoutInflater.From(Context).Inflate(Resource.Layout.search_list_dialog, null);

            _SearchText = view.FindViewById<EditText>(Resource.Id.txtSearch);
            _SearchText.Text = _InitialSearchText ?? string.Empty;

            _ResultList = view.FindViewById<ListView>(Resource.Id.lstSearchResults);
            _ResultList.ChoiceMode = ChoiceMode.Single;
            _ResultList.Adapter = CreateAdapter();
            _ResultList.ItemClick += (sender, e) =>
            {
                // The adapters paint the checked row, so they are redrawn after the check.
                _ResultList.SetItemChecked(e.Position, true);
                ((BaseAdapter)_ResultList.Adapter).NotifyDataSetChanged();
            };

            var emptyView = view.FindViewById<TextView>(Resource.Id.lblNoData);
            emptyView.Text = "No_data_available".translate();
            _ResultList.EmptyView = emptyView;

            var searchButton = view.FindViewById<Button>(Resource.Id.btnSearch);
            searchButton.Text = "Search".translate();
            searchButton.Click += (sender, e) => StartSearch();

            var okButton = view.FindViewById<Button>(Resource.Id.btnOk);
            okButton.Text = "Ok".translate();
            okButton.Click += (sender, e) =>
            {
                // Ok with no row selected closes the dialog without a choice.
                if (_ResultList.CheckedItemPosition != ListView.InvalidPosition)
                {
                    OnItemChosen(_ResultList.CheckedItemPosition);
                }
                Dismiss();
            };

            var cancelButton = view.FindViewById<Button>(Resource.Id.btnCancel);
            cancelButton.Text = "Cancel".translate();
            cancelButton.Click += (sender, e) => Dismiss();

            SetContentView(view);
            SetCancelable(true);

            StartSearch();
        }

        public override void Dismiss()
        {
            StopSearch();
            base.Dismiss();
        }

        private void StartSearch()
        {
            StopSearch();
            _ResultList.ClearChoices();
            Search(_SearchText.Text.Trim());
        }

        protected abstract IListAdapter CreateAdapter();

        /// <summary>
        /// Empties the list and starts loading the rows that match the text.
        /// </summary>
        protected abstract void Search(string searchText);

        protected abstract void StopSearch();

        protected abstract void OnItemChosen(int position);
    }
}
