/*
 * Shows a list view model's items in a Spinner backed by SpinnerItemAdapter and keeps the selected
 * position and the view model's CurrentListItemCode in step. Initialize builds the view, the
 * adapter and the additional-data panel, binds the current code, and only then subscribes to
 * ItemSelected. SetGui then sets visibility, enabled state and item text colours. User selections
 * go to SetListItemCode through the workflow exception manager. View model changes arrive through
 * AsyncPropertyChanged and either rebind the selection or reapply SetGui.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Base;
using TaltaTor.Core.Utils.Strings;
using TaltaTor.Core.WorkflowUtils;
using ValvaRex.Base;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.PaymentProfile;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using Console = System.Console;

namespace ValvaRex.Controls
{
    public class ListItemSpinnerControl : WorkflowControl
    {
        private Spinner _ListItemSpinner;

        private readonly IListViewModel _ViewModel;
        private readonly IAdditionalDataObject _AdditionalDataObject;

        /// <summary>
        /// Set to true in the constructor so that the first ItemSelected callback, which a Spinner
        /// raises for its initial selection, is ignored rather than sent to the view model.
        /// </summary>
        private bool _SuppressFirstSelectionEvent;

        public ListItemSpinnerControl(AppForm appFormContext, LinearLayout separatorLayout, IListViewModel listViewModel) : base(appFormContext, separatorLayout, listViewModel.Id)
        {
            this._ViewModel = listViewModel;
            this._SuppressFirstSelectionEvent = true;
            this._AdditionalDataObject = new AdditionalDataObject(ComponentType.DynamicList,
            listViewModel.IsCategoriesVisible, listViewModel.IsDetailsVisible, listViewModel.IsDocumentsVisible,
            listViewModel.IsAdditionalDataVisible, IAdditionalDataEntityType.ListItem);

            Initialize();
            SetGui();
        }

        private void Initialize()
        {
            var view = LayoutInflater.FromContext(Context).Inflate(Resource.Layout.ListItemSpinnerGui, this, false) as ViewGroup;
            this.AddView(view);

            this.AddView(new AdditionalDataControl(this._AppFormContext, _AdditionalDataObject));

            // Draws the divider at the end of the separator layout, below this control.
            this._SeparatorLayout.ShowDividers = ShowDividers.End;
            this.AddView(this._SeparatorLayout);

            this.FindViewById<Android.Webkit.WebView>(Resource.Id.Label).SetText(_ViewModel.LabelText);

            this._ListItemSpinner = this.FindViewById<Spinner>(Resource.Id.ListItemSpinner);
            // The adapter maps keys to positions and positions to codes; IsReadOnly is passed to
            // it as well.
            _ListItemSpinner.Adapter = new SpinnerItemAdapter(this._AppFormContext, this._ViewModel.Items, _ViewModel.IsReadOnly);

            this.BindFromViewModel();

            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
            // Subscribed last, so the SetSelection done by the first BindFromViewModel happens
            // before the handler is attached.
            this._ListItemSpinner.ItemSelected += this.SpinnerItemSelectedCallback;
        }

        /// <summary>
        /// Looks up the adapter position of CurrentListItemCode, treating a null code as an empty
        /// string, and selects that position.
        /// </summary>
        private void BindFromViewModel()
        {
            var index = (this._ListItemSpinner.Adapter as SpinnerItemAdapter).GetPositionFromKey(this._ViewModel.CurrentListItemCode ?? string.Empty);
        

            if (index.HasValue)
            {
               
                    this._ListItemSpinner.SetSelection(index.Value);
            }
            else
            {
                // A non-null code with no matching position throws while the view model is
                // enabled. With a null code, or while disabled, the current selection is kept.
                if (this._ViewModel.CurrentListItemCode != null && _ViewModel.IsEnabled)
                    throw new Exception();
            }


            // An empty code resets the additional-data key; any other code sets the key to
            // CurrentUiListItem.Value.
            if (string.IsNullOrEmpty(_ViewModel.CurrentListItemCode))
            {
                this._AdditionalDataObject.ResetKey();
            }
            else
            {
                this._AdditionalDataObject.SetKey(this._ViewModel.CurrentUiListItem.Value);
            }

            // Checked on every rebind, so an empty mandatory list raises the alert each time the
            // code changes.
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

                
            // Only read-only or fixed planning disables the spinner; IsEnabled is not consulted
            // here, even though an IsEnabled change triggers this method.
            if (_ViewModel.IsReadOnly || _ViewModel.IsFixedPlanning)
            {
                this._ListItemSpinner.Enabled = false;
            } 
            else
            {
                this._ListItemSpinner.Enabled = true;
            }


            //in order to update textColor when enabled/disabled
            for (int i = 0; i < _ListItemSpinner.Adapter.Count; i++)
            {
                // Each position's view is requested with no convertView and cast to TextView, so
                // the adapter's item views must be TextViews.
                TextView spinnerItemView = _ListItemSpinner.Adapter.GetView(i, null, _ListItemSpinner) as TextView;
                if(!_ListItemSpinner.Enabled)
                    spinnerItemView.SetTextColor(Android.Graphics.Color.Gray);
                else
                    spinnerItemView.SetTextColor(Android.Graphics.Color.Black);

            }
        }

        private async void SpinnerItemSelectedCallback(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Only the very first callback is skipped; every later one is forwarded, whatever
            // caused it.
            if (_SuppressFirstSelectionEvent)
            {
                this._SuppressFirstSelectionEvent = false;
            }
            else
            {
                // The adapter turns the selected position back into a code.
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => await this._ViewModel.SetListItemCode((this._ListItemSpinner.Adapter as SpinnerItemAdapter).GetCode(e.Position)), _AppFormContext);
            }
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_ViewModel.CurrentListItemCode))
            {
                this.BindFromViewModel();
            }

            if (args.PropertyName == nameof(_ViewModel.IsEnabled))
            {
                this.BindVisibilityFromViewModel();
            }

            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            this.SetGui();
        }
    }
}
