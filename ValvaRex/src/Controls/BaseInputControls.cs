/*
 * Two workflow controls present the category list of an ICategoryListViewModel, one as a radio
 * group and one as a spinner, and both follow the same flow. Each constructor builds an
 * AdditionalDataObject from the view model's visibility flags and inflates its layout. It then
 * stacks the list, an AdditionalDataControl and the separator, binds the current category code to
 * the selection, and applies visibility and enabled state. User selections go to SetCategoryCode
 * through WorkflowControlExceptionManager. The view model's AsyncPropertyChanged rebinds the
 * selection when CurrentCategoryCode changes and re-applies GUI state when IsEnabled changes.
 */
using System;
using System.Threading.Tasks;

using ValvaRex.Base;
using ValvaRex.Controls;
using ValvaRex.Utils;
using ValvaRex.Workflow.ViewModels;

using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.PaymentProfile;

using TaltaTor.Core.Utils.Strings;
using TaltaTor.Core.WorkflowUtils;

namespace ValvaRex.Controls
{
    /// <summary>
    /// Shows one RadioButton per code/description pair; each button's Tag carries the category code
    /// that lookup and selection rely on.
    /// </summary>
    public class CategoryListRadioControl : WorkflowControl
    {
        private           RadioGroup                  _CategoryListRadioGroup;
        private readonly  ICategoryListViewModel      _ViewModel;
        private readonly  IAdditionalDataObject       _AdditionalDataObject;

        public CategoryListRadioControl(AppForm appFormContext, LinearLayout separatorLayout, ICategoryListViewModel categoryListViewModel)
            : base(appFormContext, separatorLayout, categoryListViewModel.Id)
        {
            _ViewModel    = categoryListViewModel;

            // The additional-data panel mirrors the view model's visibility flags and gets its key
            // later, in BindFromViewModel, from the current category.
            _AdditionalDataObject = new AdditionalDataObject(ComponentType.Category,
                _ViewModel.IsCategoriesVisible, _ViewModel.IsDetailsVisible, _ViewModel.IsDocumentsVisible, _ViewModel.IsAdditionalDataVisible,
                ValvaRex.Enums.Model.IAdditionalDataEntityType.Category);

            // Initialize must run before SetGui, because SetGui reads _CategoryListRadioGroup and
            // only Initialize assigns it.
            Initialize();
            SetGui();
        }

        private void Initialize()
        {
            var layoutInflater         = LayoutInflater.FromContext(Context);
            var thisLevelView          = layoutInflater?.Inflate(Resource.Layout.workflow_category_list_simple, this, false);

            AddView(thisLevelView);

            var webViewCategoryListLabel = FindViewById<WebView>(Resource.Id.web_view_category_list_label);
            webViewCategoryListLabel.SetText(_ViewModel.LabelText);

            // get category list radio subform
            _CategoryListRadioGroup              = FindViewById<RadioGroup>(Resource.Id.category_radio_group_subform);

            // fill radio group
            InitializeItems();

            // Inside this control the children are ordered as layout row, then additional-data
            // panel, then separator.
            AddView(new AdditionalDataControl(_AppFormContext, _AdditionalDataObject));

            AddView(_SeparatorLayout);

            BindFromViewModel();

            // Assigning the delegate replaces any handler already set on the view model, so this
            // control becomes its only AsyncPropertyChanged listener.
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
        }

        private void BindFromViewModel()
        {
            // View
            if (string.IsNullOrEmpty(_ViewModel.CurrentCategoryCode))
            {
                // If the current code is empty select the first item

                if (_CategoryListRadioGroup.GetChildAt(0) is RadioButton radioButton)
                {
                    // When the view model is disabled, the handler is detached around the
                    // programmatic check, so selecting the button does not call SetCategoryCode.
                    // When the view model is enabled, the check can reach the view model through
                    // OnRadioCheckedChange.
                    if (!_ViewModel.IsEnabled)
                    {
                        radioButton.CheckedChange -= OnRadioCheckedChange;
                    }

                    radioButton.Checked = true;

                    if (!_ViewModel.IsEnabled)
                    {
                        radioButton.CheckedChange += OnRadioCheckedChange;
                    }
                }

                // With no current code, the additional-data key is cleared even though the first
                // button is shown as checked.
                _AdditionalDataObject.ResetKey();
            }
            else
            {
                // The lookup uses the Tag set in InitializeItems. A code with no matching button
                // leaves the checked state unchanged but still sets the key from
                // CurrentUiCategory.
                if (_CategoryListRadioGroup.FindViewWithTag(_ViewModel.CurrentCategoryCode) is RadioButton radioButton)
                {
                    if (!_ViewModel.IsEnabled)
                    {
                        radioButton.CheckedChange -= OnRadioCheckedChange;
                    }

                    radioButton.Checked = true;

                    if (!_ViewModel.IsEnabled)
                    {
                        radioButton.CheckedChange += OnRadioCheckedChange;
                    }
                }
                _AdditionalDataObject.SetKey(_ViewModel.CurrentUiCategory.Value);
            }

            //Warning message for empty values and mandatory value
            if (_ViewModel.CategoryCodeDescriptionList.Count == 0 && _ViewModel.IsMandatory)
            {
                // This runs on every rebind, so an empty mandatory list raises the alert again
                // each time CurrentCategoryCode changes.
                MPApp.Instance.Alert(_AppFormContext, "Error".translate(), MPApp.Instance.Lang.GetTranslation("No values for category list {0} found, please contact your designer for more informations.", _ViewModel.VariableName));
            }
        }

        private void SetGui()
        {
            if (_ViewModel.IsVisible)
            {
                Visibility = ViewStates.Visible;
            }
            else
            {
                Visibility = ViewStates.Gone;
            }

            // Any one of read-only, disabled or fixed planning turns the whole group off.
            if (_ViewModel.IsReadOnly || !_ViewModel.IsEnabled || _ViewModel.IsFixedPlanning)
            {
                SetUIEnable(false);
            }
            else
            {
                SetUIEnable(true);
            }
        }

        private void SetUIEnable(bool enable)
        {
            _CategoryListRadioGroup.Enabled = enable;
            // Setting Enabled on the RadioGroup does not reach its children, so each button is
            // switched individually.
            for (int i = 0; i < _CategoryListRadioGroup.ChildCount; i++)
            {
                var categoryRadioButton = _CategoryListRadioGroup.GetChildAt(i);
                categoryRadioButton.Enabled = enable;
            }
        }

        private void InitializeItems()
        {
            _CategoryListRadioGroup.RemoveAllViews();
            int index = 0;

            foreach (var categoryCodeDescriptionPair in _ViewModel.CategoryCodeDescriptionList)
            {
                var newRadioButton        = new RadioButton(_AppFormContext);
                newRadioButton.Tag        = categoryCodeDescriptionPair.Key;
                newRadioButton.Text       = categoryCodeDescriptionPair.Value;
                _CategoryListRadioGroup.AddView(newRadioButton);

                // Example: pairs {A: Alpha, B: Beta} with current code B check the second button;
                // with an empty code the first button is checked.
                if (index == 0 && string.IsNullOrEmpty(_ViewModel.CurrentCategoryCode))
                {
                    // select the first item
                    newRadioButton.Checked = true;
                }
                else if (_ViewModel.CurrentCategoryCode == categoryCodeDescriptionPair.Key)
                {
                    // select if it is the current category
                    newRadioButton.Checked = true;
                }

                index++;

                // The handler is attached after Checked is set, so the initial selection made here
                // never calls SetCategoryCode.
                newRadioButton.CheckedChange += OnRadioCheckedChange;
            }
        }

        private async void OnRadioCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs args)
        {
            // Switching buttons raises an unchecked event on the old button and a checked event on
            // the new one; only the checked event pushes its Tag code to the view model.
            if (args.IsChecked)
            {
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
                {
                    await _ViewModel.SetCategoryCode(((sender as RadioButton)?.Tag).ToString());
                },
                _AppFormContext);
            }
        }

        /// <summary>
        /// Only two property names are handled; other notifications are ignored, and the returned
        /// task is already complete.
        /// </summary>
        private Task OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_ViewModel.CurrentCategoryCode))
            {
                BindFromViewModel();
            }
            if(args.PropertyName == nameof(_ViewModel.IsEnabled))
            {
                BindVisibilityFromViewModel();
            }
            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }
    }

    /// <summary>
    /// In the spinner variant, the adapter holds the code/description list and converts between
    /// codes and positions.
    /// </summary>
    public class CategoryListSpinnerControl : WorkflowControl
    {
        private           Spinner                     _CategoryListSpinner;
        private readonly  ICategoryListViewModel      _ViewModel;
        private readonly  IAdditionalDataObject       _AdditionalDataObject;

        /// <summary>
        /// Stays true until the spinner's first ItemSelected event, which is swallowed so that the
        /// initial display does not write a code back.
        /// </summary>
        bool _SuppressFirstSelectionEvent;

        public CategoryListSpinnerControl(AppForm appFormContext, LinearLayout separatorLayout, ICategoryListViewModel categoryListViewModel)
            : base(appFormContext, separatorLayout, categoryListViewModel.Id)
        {
            _ViewModel    = categoryListViewModel;
           _SuppressFirstSelectionEvent = true;


            _AdditionalDataObject = new AdditionalDataObject(ComponentType.Category,
                _ViewModel.IsCategoriesVisible, _ViewModel.IsDetailsVisible, _ViewModel.IsDocumentsVisible, _ViewModel.IsAdditionalDataVisible,
                ValvaRex.Enums.Model.IAdditionalDataEntityType.Category);

            Initialize();
            SetGui();
        }

        private void Initialize()
        {
            var layoutInflater         = LayoutInflater.FromContext(Context);
            var thisLevelView          = layoutInflater?.Inflate(Resource.Layout.workflow_category_list_spinner, this, false);

            AddView(thisLevelView);

            AddView(new AdditionalDataControl(_AppFormContext, _AdditionalDataObject));

            AddView(_SeparatorLayout);

            var webViewCategoryListLabel = FindViewById<WebView>(Resource.Id.web_view_category_list_label);
            webViewCategoryListLabel.SetText(_ViewModel.LabelText);

            // get category list spinner subform
            _CategoryListSpinner                 = FindViewById<Spinner>(Resource.Id.category_spinner_subform);
            // Adapter position is the link between the spinner and the view model:
            // GetPositionFromKey finds the row to show, and GetCode reads back the code of a
            // selected row.
            _CategoryListSpinner.Adapter         = new SpinnerCategoryItemAdapter(_AppFormContext, _ViewModel.CategoryCodeDescriptionList, _ViewModel.IsReadOnly);

            BindFromViewModel();

            // ItemSelected is attached after the first bind, and the first event it receives is
            // still swallowed by _SuppressFirstSelectionEvent.
            _CategoryListSpinner.ItemSelected += SpinnerItemSelectedCallback;

            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
        }

        private void BindFromViewModel()
        {
            // View

            int? categoryItemPosition = (_CategoryListSpinner.Adapter as SpinnerCategoryItemAdapter).GetPositionFromKey(_ViewModel.CurrentCategoryCode ?? string.Empty);
            // A null code is looked up as empty. If no row matches, and the code is non-null while
            // the control is enabled, an exception is thrown from the constructor or from the
            // property-change callback. A null code or a disabled control leaves the selection as
            // it was.
            if (categoryItemPosition.HasValue)
            {
                _CategoryListSpinner.SetSelection(categoryItemPosition.Value);
            }
            else
            {
                if (_ViewModel.CurrentCategoryCode != null && _ViewModel.IsEnabled)
                {
                    throw new Exception();
                }
            }

            // Key handling matches the radio variant: the key is cleared for an empty code and
            // otherwise taken from CurrentUiCategory.
            if (string.IsNullOrEmpty(_ViewModel.CurrentCategoryCode))
            {
                _AdditionalDataObject.ResetKey();
            }
            else
            {
                _AdditionalDataObject.SetKey(_ViewModel.CurrentUiCategory.Value);
            }


            //Warning message for empty values and mandatory value
            if (_ViewModel.CategoryCodeDescriptionList.Count == 0 && _ViewModel.IsMandatory)
            {
                MPApp.Instance.Alert(_AppFormContext, "Error".translate(), MPApp.Instance.Lang.GetTranslation("No values for category list {0} found, please contact your designer for more informations.", _ViewModel.VariableName));
            }
        }

        private void SetGui()
        {
            if (_ViewModel.IsVisible)
            {
                Visibility = ViewStates.Visible;
            }
            else
            {
                Visibility = ViewStates.Gone;
            }

            // Unlike the radio variant, IsEnabled is not a condition here, although an IsEnabled
            // change still re-runs this method.
            if (_ViewModel.IsReadOnly || _ViewModel.IsFixedPlanning)
            {
                _CategoryListSpinner.Enabled = false;
            }
            else
            {
                _CategoryListSpinner.Enabled = true;
            }
        }

        private async void SpinnerItemSelectedCallback(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // suppress firt event on spinner OnItenSelected to manage visualization of a wrong value texts
            if (_SuppressFirstSelectionEvent)
            {
                _SuppressFirstSelectionEvent = false;
                return;
            }
            else
            {
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
                {
                // The selected position is mapped back to a code through the adapter before it is
                // written to the view model.
                await _ViewModel.SetCategoryCode((_CategoryListSpinner.Adapter as SpinnerCategoryItemAdapter).GetCode(e.Position));
                },
                _AppFormContext);
            }
        }

        private Task OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_ViewModel.CurrentCategoryCode))
            {
                BindFromViewModel();
            }
            if (args.PropertyName == nameof(_ViewModel.IsEnabled))
            {
                BindVisibilityFromViewModel();
            }
            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }
    }
}
