/*
 * A workflow control that shows a customer's ERP code, business name and address in text fields
 * that are never editable, with search and clear buttons beside them. Search opens a customer
 * dialog filtered by user and center, and the chosen entry's revision goes to the view model.
 * Clear sends a null revision instead. Changes reported through the view model's
 * AsyncPropertyChanged are copied into the fields and the additional-data key, and an IsEnabled
 * change reapplies enabled state and visibility. The constructor runs Initialize, which builds
 * views and binds values, and then SetGui.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using TaltaTor.Core.Base;
using TaltaTor.Core.SQLNet;
using TaltaTor.Core.Utils;
using TaltaTor.Core.Utils.Strings;
using TaltaTor.Core.WorkflowUtils;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.PaymentProfile;
using ValvaRex.Forms;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using Android.Views;
using FilterBuilder = TaltaTor.Core.Utils.FilterBuilder;
using StringExtensions = TaltaTor.Core.Utils.Strings.StringExtensions;

namespace ValvaRex.Controls
{
    public class CustomerControl : WorkflowControl
    {
        private TextView _DsBusinessNameLabel;
        private EditText _DsBusinessNameText;

        private ImageView _SearchCustomerButton;
        private ImageView _CleanCustomerButton;

        private TextView _ErpCodeLabel;
        private EditText _ErpCodeText;

        private TextView _AddressLabel;
        private EditText _AddressText;

        private readonly ICustomerViewModel _ViewModel;

        private readonly long _IdCenter;
        private readonly long _IdUser;

        private readonly Guid _UiInstance;

        /// <summary>
        /// Shared with the AdditionalDataControl added in Initialize; its key follows the view
        /// model's current revision.
        /// </summary>
        private readonly IAdditionalDataObject _AdditionalDataObject;

        /// <summary>
        /// _AdditionalDataObject is built before Initialize because Initialize hands it to the
        /// AdditionalDataControl.
        /// </summary>
        public CustomerControl(AppForm context, LinearLayout separatorLayout, ICustomerViewModel customerViewModel, long idCenter, long idUser, Guid uiInstance) 
            : base(context, separatorLayout, customerViewModel.Id)
        {
            _ViewModel = customerViewModel;
            _IdCenter = idCenter;
            _IdUser = idUser;
            _UiInstance = uiInstance;

            _AdditionalDataObject = new AdditionalDataObject(ComponentType.Customer, _ViewModel.IsCategoriesVisible,
                _ViewModel.IsDetailsVisible, _ViewModel.IsDocumentsVisible, _ViewModel.IsAdditionalDataVisible,
                IAdditionalDataEntityType.Customer);

            Initialize();

            SetGui();
        }

        private void Initialize()
        {
            // Inflated with attachToRoot false and then added explicitly, so the order of the
            // AddView calls sets the vertical order: customer fields, additional data, separator.
            var view = LayoutInflater.FromContext(Context).Inflate(Resource.Layout.custom_workflow_control_customer, this, false) as ViewGroup;

            AddView(view);
            AddView(new AdditionalDataControl(_AppFormContext, _AdditionalDataObject));
            AddView(_SeparatorLayout);

            // These lookups search this control's children, so they only find the inflated views
            // after the AddView calls above.
            _AddressLabel = FindViewById<TextView>(Resource.Id.AddressLabel);
            _AddressLabel.Text = App.Instance.Lang.GetTranslation("Address");

            _AddressText = FindViewById<EditText>(Resource.Id.EditTextAddress);

            _DsBusinessNameLabel = FindViewById<TextView>(Resource.Id.DsBusinessNameLabel);
            _DsBusinessNameLabel.Text = App.Instance.Lang.GetTranslation("Name");

            _DsBusinessNameText = FindViewById<EditText>(Resource.Id.EditTextName);

            _ErpCodeLabel = FindViewById<TextView>(Resource.Id.ErpCodeNumberLabel);
            _ErpCodeLabel.Text = App.Instance.Lang.GetTranslation("Erp code");

            _ErpCodeText = FindViewById<EditText>(Resource.Id.EditTextErpCodeNumber);

            _SearchCustomerButton = FindViewById<ImageView>(Resource.Id.SearchCustomerButton);
            _SearchCustomerButton.Click += SearchCustomerCallback;

            _CleanCustomerButton = FindViewById<ImageView>(Resource.Id.CleanCustomerButton);
            _CleanCustomerButton.Click += CleanCustomerCallback;

            InitializeFields();
            
            // Assignment replaces any handler already set on the view model. Values that exist now
            // come from InitializeFields; only later changes arrive here.
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
            FindViewById<WebView>(Resource.Id.webview).SetText(_ViewModel.LabelText);

            // These run before SetGui in the constructor; SetGui then enables or disables the buttons
            // and labels through SetInterface, keeping the always-disabled text fields set here.
            SetEditability();
            // Hiding the buttons for fixed planning is permanent, because SetGui only changes
            // enabled state and the whole control's visibility.
            SetVisibility();
        }

        private void SearchCustomerCallback(object sender, EventArgs e)
        {
            FilterBuilder filterBuilder = new FilterBuilder(FilterTypes.Customer, _IdUser, _IdCenter);

            // Convert.ToInt32 throws an OverflowException if _IdCenter is outside the int range.
            // The SQL filter combines the user and center with the view model's filter data, and
            // the chosen entity comes back through DialogOkButtonCallBack.
            SearchCustomerDialog customersDialog = new SearchCustomerDialog(
                _AppFormContext, Convert.ToInt32(_IdCenter), _UiInstance,
                filterBuilder.CreateSqlFilter(_ViewModel.FilterData.DataContainer, _ViewModel.FilterData.Filter), 
                App.Instance.SQLiteConnection, DialogOkButtonCallBack);

            customersDialog.SetTitle(StringExtensions.translate("Search"));

            // This is an exact type match, so a subclass of ActivityWorkflow does not get the
            // dialog registered or the dismiss listener.
            if (_AppFormContext.GetType() == typeof(ActivityWorkflow))
            {
                ((ActivityWorkflow)_AppFormContext).ChoiceAlertDialog = customersDialog;
                customersDialog.SetOnDismissListener(new CustomerListDialogOnDismissListener((ActivityWorkflow) _AppFormContext));
            }

            customersDialog.Show();
        }

        /// <summary>
        /// Clears the activity's ChoiceAlertDialog when the dialog closes, so the activity does not
        /// keep a reference to a closed dialog.
        /// </summary>
        private class CustomerListDialogOnDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            private ActivityWorkflow _Context;

            public CustomerListDialogOnDismissListener(ActivityWorkflow context)
            {
                _Context = context;
            }

            public void OnDismiss(IDialogInterface dialog)
            {
                _Context.ChoiceAlertDialog = null;
            }
        }

        /// <summary>
        /// An async void event handler cannot pass exceptions to its caller, so failures from
        /// CleanFields are caught here and given to the form.
        /// </summary>
        private async void CleanCustomerCallback(object sender, EventArgs e)
        {
            try
            {
                await CleanFields();
            }
            catch (Exception exception)
            {
                _AppFormContext.ManageException(exception);
            }
        }

        /// <summary>
        /// Each property name is checked on its own, and all the work is synchronous, so the method
        /// returns a completed task.
        /// </summary>
        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_ViewModel.Code))
            {
                _ErpCodeText.Text = _ViewModel.Code;
            }

            if (args.PropertyName == nameof(_ViewModel.BusinessName))
            {
                _DsBusinessNameText.Text = _ViewModel.BusinessName;
            }

            if (args.PropertyName == nameof(_ViewModel.Address))
            {
                _AddressText.Text = _ViewModel.Address;
            }

            if (args.PropertyName == nameof(_ViewModel.CurrentUiEntityRevision))
            {
                // A null revision means no customer is selected, so the additional-data key is
                // reset rather than left on the old customer.
                if (_ViewModel.CurrentUiEntityRevision != null)
                {
                    _AdditionalDataObject.SetKey(_ViewModel.CurrentUiEntityRevision.Value);
                }
                else
                {
                    _AdditionalDataObject.ResetKey();
                }
            }

            // Rerunning SetGui reapplies both the enabled state of the buttons and labels and the
            // visibility of the whole control.
            if (args.PropertyName == nameof(IWorkflowViewModel.IsEnabled))
            {
                BindVisibilityFromViewModel();
            }

            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }

        private async void DialogOkButtonCallBack(EntityInfo chosenEntityInfo)
        {
            try
            {
                // A null choice changes nothing.
                if (chosenEntityInfo != null)
                {
                    // Failures while setting the revision go first to
                    // WorkflowControlExceptionManager; anything that escapes it reaches the catch
                    // below.
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(
                        async () => { await _ViewModel.SetUiEntityRevision(chosenEntityInfo.UiRevEntity); }, _AppFormContext);
                }
            }
            catch (Exception exception)
            {
                _AppFormContext.ManageException(exception);
            }
        }

        private void SetGui()
        {
            // Any one condition disables the buttons and labels. For example, IsEnabled true with
            // IsReadOnly true still leads to SetInterface(false).
            if (_ViewModel.IsEnabled == false || _ViewModel.IsReadOnly == true || _ViewModel.IsFixedPlanning == true)
            {
                SetInterface(false);
            }
            else
            {
                SetInterface(true);
            }

            // Gone, unlike Invisible, also gives up the control's layout space.
            if (_ViewModel.IsVisible == true)
            {
                Visibility = ViewStates.Visible;
            }
            else
            {
                Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The three text fields are disabled whatever the flag says; only the buttons and labels
        /// follow it.
        /// </summary>
        private void SetInterface(bool enable)
        {
            _AddressText.Enabled = false;
            _DsBusinessNameText.Enabled = false;
            _ErpCodeText.Enabled = false;

            _SearchCustomerButton.Enabled = enable;
            _CleanCustomerButton.Enabled = enable;

            _DsBusinessNameLabel.Enabled = enable;
            _ErpCodeLabel.Enabled = enable;
            _AddressLabel.Enabled = enable;
        }

        /// <summary>
        /// Clearing means asking the view model for a null revision; the fields are then updated
        /// through the property-change handler.
        /// </summary>
        private async Task CleanFields()
        {
           await WorkflowControlExceptionManager.ManageWorkflowControlException(
                async () =>{await _ViewModel.SetUiEntityRevision(null);}, _AppFormContext);
        }

        private void SetEditability()
        {
            //Fields always disabled by design
            _DsBusinessNameText.Enabled = false;
            _ErpCodeText.Enabled = false;
            _AddressText.Enabled = false;

            // For fixed planning the buttons are disabled here, and SetGui disables them again
            // later because IsFixedPlanning makes it call SetInterface(false).
            if (_ViewModel.IsFixedPlanning == true)
            {
                _SearchCustomerButton.Enabled = false;
                _CleanCustomerButton.Enabled = false;
            }
        }

        private void SetVisibility()
        {
            if (_ViewModel.IsFixedPlanning == true)
            {
                _SearchCustomerButton.Visibility = ViewStates.Gone;
                _CleanCustomerButton.Visibility = ViewStates.Gone;
            }
        }

        private void InitializeFields()
        {
            _ErpCodeText.Text = _ViewModel.Code;
            _DsBusinessNameText.Text = _ViewModel.BusinessName;
            _AddressText.Text = _ViewModel.Address;

            // Without a revision the additional-data key is left unset.
            if (_ViewModel.CurrentUiEntityRevision.HasValue)
            {
                _AdditionalDataObject.SetKey(_ViewModel.CurrentUiEntityRevision.Value);
            }
        }
    }
}
