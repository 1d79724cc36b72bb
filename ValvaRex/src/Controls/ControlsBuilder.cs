/*
 * Turns each workflow view model into the Android control that shows and edits it. The constructor
 * stores the form, the center and user ids and the UI instance once, and CreateWorkflowControl is
 * then called once per view model together with the separator layout that control will own. Most
 * cases build the control synchronously, so the returned task is already complete; the photo and
 * signature cases also await the control's own Initialize. A null view model or a type with no
 * case reaches the default branch and throws.
 */
using System;
using System.Threading.Tasks;
using Android.Widget;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Controls
{
    /// <summary>
    /// Picks the concrete Android control for each view model type; center, user and UI instance
    /// ids are passed only to controls that need them.
    /// </summary>
    public class ControlsBuilder
    {
        /// <summary>
        /// Kept for the builder's lifetime and passed to the customer, product and user list
        /// searcher controls; no other control receives the ids.
        /// </summary>
        private readonly long _IdCenter;
        private readonly long _IdUser;
        private readonly AppForm _AppForm;
        /// <summary>
        /// Passed only to the customer and product controls; the user list searcher gets the two
        /// ids but not this value.
        /// </summary>
        private readonly Guid _UiInstance;

        public ControlsBuilder(AppForm appForm, long idCenter, long idUser, Guid uiInstance)
        {
            _AppForm = appForm;
            _IdCenter = idCenter;
            _IdUser = idUser;
            _UiInstance = uiInstance;
        }

        /// <summary>
        /// Each call builds a new control and hands it the separator layout, which controls such as
        /// CheckControl and DateTimeControl add as a child; Android lets a view have only one
        /// parent, so each call needs its own separator layout.
        /// </summary>
        public async Task<WorkflowControl> CreateWorkflowControl(IWorkflowViewModel viewModel, LinearLayout separatorLayout)
        {
            // Pattern cases are tested in order, so a view model implementing several of these
            // interfaces gets the first matching control.
            switch (viewModel)
            {
                // Category lists are split between radio and spinner controls by the view model's
                // IsExpandedList flag, read once here when the control is built.
                case ICategoryListViewModel categoryListViewModel:
                    // Expanded lists show as radio buttons, the others as a spinner; the same rule
                    // applies to fixed and plain lists.
                    if (categoryListViewModel.IsExpandedList)
                        return new CategoryListRadioControl(_AppForm, separatorLayout, categoryListViewModel);

                    return new CategoryListSpinnerControl(_AppForm,
                        separatorLayout,
                        categoryListViewModel);

                case ICheckViewModel checkViewModel:
                    return new CheckControl(_AppForm, separatorLayout, checkViewModel);

                // The customer control is the only case besides the product control that gets the
                // center id, the user id and the UI instance.
                case ICustomerViewModel customerViewModel:
                    return new CustomerControl(_AppForm,
                        separatorLayout,
                        customerViewModel,
                        _IdCenter,
                        _IdUser,
                        _UiInstance);

                case IDateTimeViewModel dateTimeViewModel:
                    return new DateTimeControl(_AppForm, separatorLayout, dateTimeViewModel);

                case IDoubleTextViewModel doubleTextViewModel:
                    return new DoubleTextControl(_AppForm, separatorLayout, doubleTextViewModel);

                // IsExpandedList picks between the radio and spinner controls for fixed lists,
                // just as for category lists.
                case IFixedListViewModel fixedListViewModel:
                    if (fixedListViewModel.IsExpandedList)
                        return new FixedListRadioControl(_AppForm, separatorLayout, fixedListViewModel);

                    return new FixedListSpinnerControl(_AppForm, separatorLayout, fixedListViewModel);

                case IGPSViewModel gpsViewModel:
                    return new GPSControl(_AppForm, separatorLayout, gpsViewModel);

                case IIntegerTextViewModel integerTextViewModel:
                    return new IntegerTextControl(_AppForm, separatorLayout, integerTextViewModel);

                case ILabelViewModel labelViewModel:
                    return new LabelControl(_AppForm, separatorLayout, labelViewModel);

                // Plain lists follow the same expanded-or-spinner choice, using the list item
                // radio and spinner controls.
                case IListViewModel listViewModel:
                    if (listViewModel.IsExpandedList)
                        return new ListItemRadioControl(_AppForm, separatorLayout, listViewModel);

                    return new ListItemSpinnerControl(_AppForm, separatorLayout, listViewModel);

                case IPhotoViewModel photoViewModel:
                    // Photo and signature controls need an awaited Initialize after construction
                    // before they can be returned.
                    var photoControl = new PhotoControl(_AppForm, separatorLayout, photoViewModel);
                    // An exception from Initialize propagates out of CreateWorkflowControl, so the
                    // caller gets no control for that view model.
                    await photoControl.Initialize();
                    return photoControl;

                case IProductViewModel productViewModel:
                    // The product control gets the same three values as the customer control.
                    return new ProductControl(_AppForm, separatorLayout, productViewModel, _IdCenter, _IdUser, _UiInstance);

                case ISerialNumberViewModel serialNumberViewModel:
                    return new SerialNumberControl(_AppForm, separatorLayout, serialNumberViewModel);

                case ISignatureViewModel signatureViewModel:
                    var signatureControl = new SignatureControl(_AppForm, separatorLayout, signatureViewModel);
                    await signatureControl.Initialize();
                    return signatureControl;

                case IStringTextViewModel stringTextViewModel:
                    return new StringTextControl(_AppForm, separatorLayout, stringTextViewModel);

                // The user list searcher receives the center and user ids but not the UI instance.
                case IUserListSearcherViewModel userListSearcherViewModel:
                    return new UserListSearcherControl(_AppForm,
                        separatorLayout,
                        userListSearcherViewModel,
                        _IdCenter,
                        _IdUser);

                case IPdfPreviewViewModel pdfPreviewViewModel:
                    return new PdfPreviewControl(_AppForm, separatorLayout, pdfPreviewViewModel);

                // An unknown view model type throws rather than yielding no control.
                default:
                    // Type patterns never match null, so a null view model also lands here and
                    // throws NotImplementedException with no message.
                    throw new NotImplementedException();
            }
        }
    }
}
