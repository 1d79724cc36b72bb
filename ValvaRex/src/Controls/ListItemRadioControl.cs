/*
 * Shows a list view model's items as a radio group, with one RadioButton per entry, and keeps the
 * checked button and the view model's CurrentListItemCode in step in both directions. The
 * constructor builds the additional-data object first. Initialize then inflates the layout,
 * creates the buttons and binds the current code, and SetGui applies visibility and enabled state
 * after that. A user check is sent to SetListItemCode through the workflow exception manager. View
 * model changes come back through the AsyncPropertyChanged delegate, which rebinds the selection
 * or reapplies SetGui.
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
    public class ListItemRadioControl : WorkflowControl
    {
        private RadioGroup _ListItemRadioGroup;

        private readonly IListViewModel _ViewModel;
        /// <summary>
        /// Holds the additional-data panel state for the selected list item; every rebind either
        /// sets or resets its key.
        /// </summary>
        private readonly IAdditionalDataObject _AdditionalDataObject;

        public ListItemRadioControl(AppForm appFormContext, LinearLayout separatorLayout, IListViewModel listViewModel) : base(appFormContext, separatorLayout, listViewModel.Id)
        {
            _ViewModel = listViewModel;
            // Built before Initialize because both the AdditionalDataControl added there and
            // BindFromViewModel use it.
            _AdditionalDataObject = new AdditionalDataObject(ComponentType.DynamicList,
                _ViewModel.IsCategoriesVisible, _ViewModel.IsDetailsVisible, _ViewModel.IsDocumentsVisible,
                _ViewModel.IsAdditionalDataVisible, IAdditionalDataEntityType.ListItem);

            // Initialize must run before SetGui, because SetGui enables or disables the buttons
            // that Initialize creates.
            Initialize();
            SetGui();
        }

        private void Initialize()
        {
            var view = LayoutInflater.FromContext(Context).Inflate(Resource.Layout.ListItemRadioGui, this, false) as ViewGroup;
            this.AddView(view);

            this.FindViewById<Android.Webkit.WebView>(Resource.Id.Label).SetText(_ViewModel.LabelText);
            this._ListItemRadioGroup = this.FindViewById<RadioGroup>(Resource.Id.ListItemRadioGroup);

            // The buttons must exist before BindFromViewModel, which looks them up by position or
            // by tag.
            InitializeItems();

            // Added after the inflated view, so the additional-data panel and then the separator
            // appear below the radio group.
            this.AddView(new AdditionalDataControl(this._AppFormContext, _AdditionalDataObject));
            this.AddView(this._SeparatorLayout);

            this.BindFromViewModel();

            // This is an assignment, not +=, so this control's handler replaces any delegate set
            // earlier on the view model.
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
        }

        private void InitializeItems()
        {
            // Clearing first keeps a repeated call from duplicating the buttons.
            _ListItemRadioGroup.RemoveAllViews();

            var i = 0;
            foreach (var kvp in _ViewModel.Items)
            {
                var button = new RadioButton(this._AppFormContext);
                // The key is stored as the tag so that the handler can send it back and
                // BindFromViewModel can find the button with FindViewWithTag.
                button.Tag = kvp.Key;
                button.Text = kvp.Value;
                this._ListItemRadioGroup.AddView(button);

                // With no current code, the first item is checked by default; otherwise the button
                // whose key equals the code is checked. For keys A, B, C and code B, only the
                // second button is checked; for a null or empty code, A is checked.
                if (i == 0 && string.IsNullOrEmpty(_ViewModel.CurrentListItemCode))
                {
                    button.Checked = true;
                }
                else if (_ViewModel.CurrentListItemCode == kvp.Key)
                {
                    button.Checked = true;
                }

                i++;
                // Subscribed after Checked is set, so the default or restored selection made here
                // does not call SetListItemCode.
                button.CheckedChange += this.OnRadioCheckedChange;
            }
        }

        private async void OnRadioCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs args)
        {
            // A RadioGroup raises CheckedChange for both the newly checked button and the one
            // being unchecked, so only the checked button's tag is sent.
            if (args.IsChecked) // Check new value is set in radio groups
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => await this._ViewModel.SetListItemCode(((sender as RadioButton).Tag).ToString()), _AppFormContext);
        }

        /// <summary>
        /// An empty code checks the first button, and any other code checks the button tagged with
        /// it. A code with no matching button leaves the check state unchanged but still sets the
        /// key.
        /// </summary>
        private void BindFromViewModel()
        {
            if (string.IsNullOrEmpty(_ViewModel.CurrentListItemCode))
            {
                var button = this._ListItemRadioGroup.GetChildAt(0) as RadioButton;

                if (button != null)
                {
                    
                    // While the view model is disabled, the handler is detached around the
                    // programmatic check so the selection is not written back. While it is
                    // enabled, checking a button here can raise OnRadioCheckedChange.
                    if (!_ViewModel.IsEnabled)
                    {
                        button.CheckedChange -= this.OnRadioCheckedChange;
                    }
                        
                    button.Checked = true;

                    if (!_ViewModel.IsEnabled)
                    {
                        button.CheckedChange += this.OnRadioCheckedChange;
                    }
                }
                    
                // No code means no additional-data key, even though the first button is shown
                // checked.
                this._AdditionalDataObject.ResetKey();
            }
            else
            {
                var button = this._ListItemRadioGroup.FindViewWithTag(this._ViewModel.CurrentListItemCode) as RadioButton;

                if (button != null)
                {
                   
                    if (!_ViewModel.IsEnabled)
                    {
                        button.CheckedChange -= this.OnRadioCheckedChange;
                    }
                    
                    button.Checked = true;

                    if (!_ViewModel.IsEnabled)
                    {
                        button.CheckedChange += this.OnRadioCheckedChange;
                    }
                }

                // The key is CurrentUiListItem.Value, not the code itself.
                this._AdditionalDataObject.SetKey(this._ViewModel.CurrentUiListItem.Value);
            }

            // Checked after binding, so an empty mandatory list is reported each time the
            // selection is rebound.
            if(_ViewModel.Items.Count == 0 && _ViewModel.IsMandatory)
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

                
            // Any one of read-only, disabled or fixed planning turns the buttons off.
            if (_ViewModel.IsReadOnly || !_ViewModel.IsEnabled || _ViewModel.IsFixedPlanning)
            {
                this.SetUIEnable(false);
            } 
            else
            {
                this.SetUIEnable(true);
            }
        }

        private void SetUIEnable(bool enable)
        {
            this._ListItemRadioGroup.Enabled = enable;

            // Disabling a RadioGroup does not disable its children, so each button is switched on
            // its own.
            for (int i = 0; i < this._ListItemRadioGroup.ChildCount; i++)
            {
                var child = this._ListItemRadioGroup.GetChildAt(i);
                child.Enabled = enable;
            }
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only these two property names are handled; all others are ignored, and the method
            // completes synchronously.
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
