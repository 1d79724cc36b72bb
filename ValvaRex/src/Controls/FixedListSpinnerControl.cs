/*
 * Shows a fixed list of strings in a dropdown spinner and keeps its selection in step with the
 * view model's current item. Setup fills a SpinnerItemAdapter from the items, selects the current
 * item, registers for notifications and only then attaches the selection handler. The first
 * selection event is skipped as the initial one, and later selections go to SetListItem. A
 * CurrentListItem notification reselects through BindFromViewModel, and an IsEnabled notification
 * updates visibility only.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using TaltaTor.Core.Utils.Strings;
using System;
using System.Threading.Tasks;
using ValvaRex.Base;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Utils;
using System.ComponentModel;

namespace ValvaRex.Controls
{
    public class FixedListSpinnerControl : WorkflowControl
    {
        #region Attributes

        //Other
        private readonly IFixedListViewModel _ViewModel;

        private Spinner _ListItemSpinner;

        /// <summary>
        /// Starts true in the constructor. The first ItemSelected event clears it and is otherwise
        /// ignored, so the selection made during setup is not sent back to the view model.
        /// </summary>
        private bool _SuppressFirstSelectionEvent;

        #endregion Attributes

        #region Constructors

        public FixedListSpinnerControl(AppForm context, LinearLayout separatorLayout,
            IFixedListViewModel fixedListViewModel) : base(context, separatorLayout, fixedListViewModel.Id)
        {
            this._ViewModel = fixedListViewModel;
            this._SuppressFirstSelectionEvent = true;
            Initialize();
            SetGui();
        }

        #endregion Constructors

        #region Methods

        private void Initialize()
        {
            ViewGroup view = LayoutInflater.FromContext(Context).Inflate(Resource.Layout.control_fixedlist_spinner_layout, this, false) as ViewGroup;

            this.AddView(view);

            this.AddView(_SeparatorLayout);

            WebViewExtensions.SetText(FindViewById<WebView>(Resource.Id.FixedListSpinnerControl_LabelTextValue), _ViewModel.LabelText);
            _ListItemSpinner = FindViewById<Spinner>(Resource.Id.FixedListSpinnerControl_ListItemSpinner);
            // The adapter is created only here, so the item list is read once at setup.
            _ListItemSpinner.Adapter = new SpinnerItemAdapter(_AppFormContext, _ViewModel.Items, _ViewModel.IsReadOnly);

            BindFromViewModel();
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
            _ListItemSpinner.ItemSelected += SpinnerItemSelectedCallback;
        }

        private void BindFromViewModel()
        {
            // A null current item is looked up as an empty string. A result without a value leads
            // to the else branch.
            var currentItemIndex = ((SpinnerItemAdapter)_ListItemSpinner.Adapter).GetPositionFromKey(_ViewModel.CurrentListItem ?? string.Empty);
            if (currentItemIndex.HasValue)
            {
                _ListItemSpinner.SetSelection(currentItemIndex.Value);
            }
            else
            {
                // A missing position is accepted only when the current item is null and the view
                // model is disabled. For example, a current item "X" that is absent from the items
                // throws a plain Exception, as does a null item while enabled when the empty key
                // has no position.
                if (_ViewModel.CurrentListItem != null || _ViewModel.IsEnabled)
                {
                    throw new Exception();
                }
            }
            if (_ViewModel.Items.Count == 0 && _ViewModel.IsMandatory)
                MPApp.Instance.Alert(_AppFormContext, "Error".translate(), MPApp.Instance.Lang.GetTranslation("No values for list {0} found, please contact your designer for more informations.", _ViewModel.VariableName));
        }

        private void SetGui()
        {
            if (_ViewModel.IsVisible)
            {
                this.Visibility = ViewStates.Visible;
            }
            else
            {
                this.Visibility = ViewStates.Gone;
            }

            // Only IsReadOnly disables the spinner here. IsEnabled does not change its Enabled
            // state.
            if (_ViewModel.IsReadOnly)
            {
                _ListItemSpinner.Enabled = false;
                return;
            }
            _ListItemSpinner.Enabled = true;
        }

        private async void SpinnerItemSelectedCallback(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (_SuppressFirstSelectionEvent)
            {
                _SuppressFirstSelectionEvent = false;
                return;
            }
            // The selected string is read from the adapter at the reported position and passed to
            // SetListItem. Failures go to the workflow exception manager.
            await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
                 await _ViewModel.SetListItem(((SpinnerItemAdapter)_ListItemSpinner.Adapter)[e.Position]),
                 _AppFormContext);
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "CurrentListItem")
                BindFromViewModel();

            if (args.PropertyName == "IsEnabled")
                BindVisibilityFromViewModel();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Unlike SetGui, this updates visibility alone and leaves the spinner's Enabled state as
        /// it was.
        /// </summary>
        private void BindVisibilityFromViewModel()
        {
            if (_ViewModel.IsVisible)
            {
                Visibility = ViewStates.Visible;
            }
            else
            {
                Visibility = ViewStates.Gone;
            }
        }
        #endregion Methods
    }
}
