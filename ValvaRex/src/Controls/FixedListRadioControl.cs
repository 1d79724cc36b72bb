/*
 * Shows a fixed list of strings as one radio button per item and keeps the checked button in step
 * with the view model's current item in both directions. The constructor builds the layout and
 * buttons, binds the current value, registers for view-model notifications and then applies
 * visibility and enablement. A user's check goes through OnRadioCheckedChange to SetListItem. A
 * CurrentListItem notification comes back through BindFromViewModel, and an IsEnabled notification
 * reruns SetGui. With no current item, the first button is checked as a default.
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
    public class FixedListRadioControl : WorkflowControl
    {
        #region Attributes

        //Other
        private readonly IFixedListViewModel _ViewModel;

        /// <summary>
        /// Holds one RadioButton per view-model item, in list order, built by InitializeItems.
        /// </summary>
        private RadioGroup _ListItemRadioGroup;

        #endregion Attributes

        #region Constructors

        public FixedListRadioControl(AppForm context, LinearLayout separatorLayout,
            IFixedListViewModel fixedListViewModel) : base(context, separatorLayout, fixedListViewModel.Id)
        {
            this._ViewModel = fixedListViewModel;
            Initialize();
            SetGui();
        }

        #endregion Constructors

        #region Methods

        private void Initialize()
        {
            ViewGroup view = LayoutInflater.FromContext(Context).Inflate(Resource.Layout.control_fixedlist_radio_layout, this, false) as ViewGroup;

            this.AddView(view);

            this.AddView(_SeparatorLayout);

            WebViewExtensions.SetText(FindViewById<WebView>(Resource.Id.FixedListRadioControl_LabelTextValue), _ViewModel.LabelText);
            _ListItemRadioGroup = FindViewById<RadioGroup>(Resource.Id.FixedListRadioControl_ListItemRadioGroup);

            InitializeItems();

            BindFromViewModel();
            // Set after the first bind. From here on, CurrentListItem and IsEnabled changes reach
            // the control through OnViewModelPropertyChanged.
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
        }

        private void InitializeItems()
        {
            // Clearing first means the group holds exactly the current items and no leftovers.
            _ListItemRadioGroup.RemoveAllViews();

            var index = 0;
            foreach (var item in _ViewModel.Items)
            {
                var radioButton = new RadioButton(_AppFormContext);
                // Tag and Text are both the item string. BindFromViewModel can then find a button
                // by value with FindViewWithTag, and the handler can read the value back from Tag.
                radioButton.Tag = item;
                radioButton.Text = item;
                _ListItemRadioGroup.AddView(radioButton);
                // With Items ["A","B","C"], a null or empty current item checks "A", and a current
                // item of "B" checks the second button.
                if (index == 0 && string.IsNullOrEmpty(_ViewModel.CurrentListItem))
                {
                    radioButton.Checked = true;
                }
                else if (_ViewModel.CurrentListItem == item)
                {
                    radioButton.Checked = true;
                }

                index++;
                // Attached after Checked is set, so the initial check does not call SetListItem.
                radioButton.CheckedChange += OnRadioCheckedChange;
            }
        }

        private async void OnRadioCheckedChange(object sender, RadioButton.CheckedChangeEventArgs args)
        {
            // A change of selection fires the event for the button being unchecked and for the one
            // being checked. Only the checked one writes, so one user choice gives one SetListItem
            // call.
            if (args.IsChecked)
            {
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
                   await _ViewModel.SetListItem((((RadioButton)sender).Tag).ToString()),
                   _AppFormContext);

            }
        }

        private void BindFromViewModel()
        {
            if (string.IsNullOrEmpty(_ViewModel.CurrentListItem))
            {
                // With no current item, the first button is checked as a default.
                if (_ListItemRadioGroup.GetChildAt(0) is RadioButton button)
                {
                    // When the view model is disabled, the handler is detached around the
                    // programmatic check, so the default is shown without being written back. When
                    // it is enabled, the check may call SetListItem with the first item.
                    if (!_ViewModel.IsEnabled)
                    {
                        button.CheckedChange -= OnRadioCheckedChange;
                    }
                    button.Checked = true;
                    if (!_ViewModel.IsEnabled)
                    {
                        button.CheckedChange += OnRadioCheckedChange;
                    }
                }
            }
            // A current item that matches no Tag finds no button, so nothing is checked.
            else if (_ListItemRadioGroup.FindViewWithTag(_ViewModel.CurrentListItem) is RadioButton button)
            {
                if (!_ViewModel.IsEnabled)
                {
                    button.CheckedChange -= OnRadioCheckedChange;
                }
                button.Checked = true;
                if (!_ViewModel.IsEnabled)
                {
                    button.CheckedChange += OnRadioCheckedChange;
                }
            }
            // An empty mandatory list is reported to the user with the list's variable name. The
            // group then simply has no buttons.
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

            // Read-only or disabled both turn off the group and all its buttons.
            if (_ViewModel.IsReadOnly || !_ViewModel.IsEnabled)
            {
                SetUIEnable(false);
                return;
            }
            SetUIEnable(true);
        }

        private void SetUIEnable(bool enable)
        {
            _ListItemRadioGroup.Enabled = enable;

            // Disabling the RadioGroup alone does not disable its child buttons, so each child is
            // set as well.
            for (var i = 0; i < _ListItemRadioGroup.ChildCount; i++)
            {
                var view = _ListItemRadioGroup.GetChildAt(i);
                view.Enabled = enable;
            }
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Other property names are ignored. Both branches run synchronously, and the returned
            // task is already complete.
            if (args.PropertyName == "CurrentListItem")
            {
                BindFromViewModel();
            }
            if (args.PropertyName == "IsEnabled")
            {
                BindVisibilityFromViewModel();
            }

            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }

        #endregion Methods
    }
}
