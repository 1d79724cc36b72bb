/*
 * Shows one product line of a workflow form on Android and keeps it in step with an
 * IProductViewModel in both directions. Construction inflates the layout, looks up every label,
 * box and button, then applies visibility and editability from the view model. Each editable box
 * sends its parsed value back to the view model when its focus changes, after all numeric boxes
 * are checked. A product is chosen through the search dialog, the clean button or a camera scan,
 * and each path sets the product revision on the view model and keys the additional-data panel to
 * that product. View-model notifications come back through OnViewModelPropertyChanged, which
 * rewrites the matching box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Print;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Org.Json;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Business;
using TaltaTor.Core.Utils;
using TaltaTor.Core.Utils.Strings;
using TaltaTor.Core.WorkflowUtils;
using ValvaRex.Forms;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using ZXing.Mobile;

namespace ValvaRex.Controls
{
    /// <summary>
    /// Meets IScannableWorkflowControl through the public OnCameraBarcodeScanAsync, which is also
    /// where this control's own camera path ends up.
    /// </summary>
    public class ProductControl : WorkflowControl, IScannableWorkflowControl
    {
        /// <summary>
        /// Source of every value shown and of the visibility, editability and mode rules. The
        /// control reads it on each refresh and writes to it only through its async setters.
        /// </summary>
        private readonly IProductViewModel _ViewModel;

        /// <summary>
        /// Center and user ids go into every FilterBuilder that limits product searches. The center
        /// id is also narrowed to int for the search dialog.
        /// </summary>
        private readonly long _IdCenter;
        private readonly long _IdUser;

        /// <summary>
        /// Key holder for the additional-data panel added below the product fields. It is set to
        /// the product's UiProduct, not its revision, and reset when the product is cleared.
        /// </summary>
        private readonly IAdditionalDataObject _AdditionalDataObject;

        /// <summary>
        /// Passed unchanged to SearchProductDialog.
        /// </summary>
        private readonly Guid _UiInstance;

        /// <summary>
        /// Row containers. SetVisibility hides each row with the same flag as its label and box, so
        /// a hidden field leaves no empty row. llRicerca is the ERP code row and follows the ERP
        /// code flag.
        /// </summary>
        LinearLayout llRicerca;
        LinearLayout BarcodeLinearLayout;
        LinearLayout ProductDescriptionLinearLayout;
        LinearLayout PriceLinearLayout;
        LinearLayout Discount1LinearLayout;
        LinearLayout Discount2LinearLayout;
        LinearLayout Discount3LinearLayout;
        LinearLayout Discount4LinearLayout;
        LinearLayout Discount5LinearLayout;
        LinearLayout QuantityLinearLayout;
        LinearLayout UnitOfMeasureLinearLayout;
        LinearLayout CalculatedPriceLinearLayout;
        LinearLayout FinalDiscountLinearLayout;
        LinearLayout SubtotalLinearLayout;
        LinearLayout VatLinearLayout;
        LinearLayout FinalPriceLinearLayout;

        TextView ErpCodeLabel;
        TextView BarcodeLabel;
        TextView ProductDescriptionLabel;
        TextView PriceLabel;
        TextView Discount1Label;
        TextView Discount2Label;
        TextView Discount3Label;
        TextView Discount4Label;
        TextView Discount5Label;
        TextView QuantityLabel;
        TextView UnitOfMeasureLabel;
        TextView CalculatedPriceLabel;
        TextView FinalDiscountLabel;
        TextView SubtotalLabel;
        TextView VatLabel;
        TextView TotalLabel;

        EditText ErpCodeText;
        ImageView SearchProductButton;
        ImageView CleanProductButton;
        EditTextScannable BarcodeText;
        ImageView BarcodeScanButton;
        EditText ProductDescriptionText;
        EditText PriceText;
        EditText Discount1Text;
        EditText Discount2Text;
        EditText Discount3Text;
        EditText Discount4Text;
        EditText Discount5Text;
        EditText QuantityText;
        EditText UnitOfMeasureText;
        EditText CalculatedPriceText;
        EditText FinalDiscountText;
        EditText SubtotalText;
        EditText VatText;
        EditText TotalText;
        /// <summary>
        /// Created once in Initialize and reused by every BarcodeScan call.
        /// </summary>
        MobileBarcodeScanner _CameraScanner;

        #region CONSTRUCTORS

        /// <summary>
        /// The view model's Id goes to the base control. The additional-data object must exist
        /// before Initialize, which adds its panel and may key it. SetGui must follow Initialize,
        /// because it reads every view field that Initialize looks up.
        /// </summary>
        public ProductControl(AppForm context, LinearLayout separatorLayout, IProductViewModel productViewModel, long idCenter, long idUser, Guid uiInstance) : base(context, separatorLayout, productViewModel.Id)
        {
            _ViewModel = productViewModel;
            _IdCenter = idCenter;
            _IdUser = idUser;

            _UiInstance = uiInstance;

            _AdditionalDataObject = new AdditionalDataObject(ValvaRex.Enums.Model.PaymentProfile.ComponentType.Product, _ViewModel.IsCategoriesVisible, _ViewModel.IsDetailsVisible, _ViewModel.IsDocumentsVisible, _ViewModel.IsAdditionalDataVisible, ValvaRex.Enums.Model.IAdditionalDataEntityType.Product);
            Initialize();
            SetGui();
        }

        #endregion

        /// <summary>
        /// Entry point for a finished scan. Barcode lookup and product choice happen in
        /// LoadFromScan. Exceptions caught here go to the form's ManageException and are not
        /// rethrown.
        /// </summary>
        public async Task OnCameraBarcodeScanAsync(object sender, BarcodeScannerEventArgs e)
        {
            try
            {
                LoadFromScan(e);
            }
            catch (Exception ex)
            {
                _AppFormContext.ManageException(ex);
            }
            // Completes at once, so the returned task finishes as soon as LoadFromScan hands
            // control back to this method.
            await Task.FromResult(0);
        }

        private void Initialize()
        {
            // The layout is inflated without attaching and then added by hand, which fixes the
            // order of children: product fields, then the additional-data panel, then the
            // separator. The FindViewById calls below search this control's children, so they work
            // only after this AddView.
            View controlLayout = LayoutInflater.FromContext(Context).Inflate(Resource.Layout.control_product, this, false);
            AddView(controlLayout);
            AddView(new AdditionalDataControl(_AppFormContext, _AdditionalDataObject));
            AddView(_SeparatorLayout);

            // Keys the additional-data panel for a product that is already chosen. If no product
            // info is found for the revision, SetAdditionalDataProductKey throws and construction
            // fails.
            if (this._ViewModel.CurrentUiProductRevision != null)
                SetAdditionalDataProductKey(this._ViewModel.CurrentUiProductRevision.Value);

            llRicerca = FindViewById<LinearLayout>(Resource.Id.llRicerca);
            BarcodeLinearLayout = FindViewById<LinearLayout>(Resource.Id.BarcodeLinearLayout);
            ProductDescriptionLinearLayout = FindViewById<LinearLayout>(Resource.Id.ProductDescriptionLinearLayout);
            PriceLinearLayout = FindViewById<LinearLayout>(Resource.Id.PriceLinearLayout);
            Discount1LinearLayout = FindViewById<LinearLayout>(Resource.Id.Discount1LinearLayout);
            Discount2LinearLayout = FindViewById<LinearLayout>(Resource.Id.Discount2LinearLayout);
            Discount3LinearLayout = FindViewById<LinearLayout>(Resource.Id.Discount3LinearLayout);
            Discount4LinearLayout = FindViewById<LinearLayout>(Resource.Id.Discount4LinearLayout);
            Discount5LinearLayout = FindViewById<LinearLayout>(Resource.Id.Discount5LinearLayout);
            QuantityLinearLayout = FindViewById<LinearLayout>(Resource.Id.QuantityLinearLayout);
            UnitOfMeasureLinearLayout = FindViewById<LinearLayout>(Resource.Id.UnitOfMeasureLinearLayout);
            CalculatedPriceLinearLayout = FindViewById<LinearLayout>(Resource.Id.CalculatedPriceLinearLayout);
            FinalDiscountLinearLayout = FindViewById<LinearLayout>(Resource.Id.FinalDiscountLinearLayout);
            SubtotalLinearLayout = FindViewById<LinearLayout>(Resource.Id.SubtotalLinearLayout);
            VatLinearLayout = FindViewById<LinearLayout>(Resource.Id.VatLinearLayout);
            FinalPriceLinearLayout = FindViewById<LinearLayout>(Resource.Id.FinalPriceLinearLayout);

            // Each label text comes from the translation lookup by an English key. The subtotal
            // label uses the key Taxable.
            ErpCodeLabel = FindViewById<TextView>(Resource.Id.ErpCodeLabel);
            ErpCodeLabel.Text = App.Instance.Lang.GetTranslation("Erp Code");
            BarcodeLabel = FindViewById<TextView>(Resource.Id.BarcodeLabel);
            BarcodeLabel.Text = App.Instance.Lang.GetTranslation("Barcode");
            ProductDescriptionLabel = FindViewById<TextView>(Resource.Id.ProductDescriptionLabel);
            ProductDescriptionLabel.Text = App.Instance.Lang.GetTranslation("Description");
            PriceLabel = FindViewById<TextView>(Resource.Id.PriceLabel);
            PriceLabel.Text = App.Instance.Lang.GetTranslation("Price");
            Discount1Label = FindViewById<TextView>(Resource.Id.Discount1Label);
            Discount1Label.Text = App.Instance.Lang.GetTranslation("Discount 1");
            Discount2Label = FindViewById<TextView>(Resource.Id.Discount2Label);
            Discount2Label.Text = App.Instance.Lang.GetTranslation("Discount 2");
            Discount3Label = FindViewById<TextView>(Resource.Id.Discount3Label);
            Discount3Label.Text = App.Instance.Lang.GetTranslation("Discount 3");
            Discount4Label = FindViewById<TextView>(Resource.Id.Discount4Label);
            Discount4Label.Text = App.Instance.Lang.GetTranslation("Discount 4");
            Discount5Label = FindViewById<TextView>(Resource.Id.Discount5Label);
            Discount5Label.Text = App.Instance.Lang.GetTranslation("Discount 5");
            QuantityLabel = FindViewById<TextView>(Resource.Id.QuantityLabel);
            QuantityLabel.Text = App.Instance.Lang.GetTranslation("Quantity");
            UnitOfMeasureLabel = FindViewById<TextView>(Resource.Id.UnitOfMeasureLabel);
            UnitOfMeasureLabel.Text = App.Instance.Lang.GetTranslation("Unit Of Measure");
            CalculatedPriceLabel = FindViewById<TextView>(Resource.Id.CalculatedPriceLabel);
            CalculatedPriceLabel.Text = App.Instance.Lang.GetTranslation("Calculated Price");
            FinalDiscountLabel = FindViewById<TextView>(Resource.Id.FinalDiscountLabel);
            FinalDiscountLabel.Text = App.Instance.Lang.GetTranslation("Final Discount");
            SubtotalLabel = FindViewById<TextView>(Resource.Id.SubtotalLabel);
            SubtotalLabel.Text = App.Instance.Lang.GetTranslation("Taxable");
            VatLabel = FindViewById<TextView>(Resource.Id.VatLabel);
            VatLabel.Text = App.Instance.Lang.GetTranslation("Vat");
            TotalLabel = FindViewById<TextView>(Resource.Id.TotalLabel);
            TotalLabel.Text = App.Instance.Lang.GetTranslation("Final Price");

            ErpCodeText = FindViewById<EditText>(Resource.Id.ErpCodeText);
            ErpCodeText.Text = _ViewModel.ErpCode;
            SearchProductButton = FindViewById<ImageView>(Resource.Id.SearchProductButton);
            // The search button opens the product search dialog without scanned text. The clean
            // button clears the chosen product.
            SearchProductButton.Click += SearchProductCallback;
            CleanProductButton = FindViewById<ImageView>(Resource.Id.CleanProductButton);
            CleanProductButton.Click += CleanProductCallback;
            BarcodeText = FindViewById<EditTextScannable>(Resource.Id.BarcodeText);
            BarcodeText.Text = _ViewModel.SerialNumber;
            // Each editable box saves on every focus change, whether focus arrives or leaves, and
            // only while the box is enabled. A box turned off by SetEditability or EnableGui
            // therefore never writes back.
            BarcodeText.FocusChange += async (sender, e) =>
            {
                if (BarcodeText.Enabled)
                {
                    // CheckInputValues validates every numeric field, not only this one, and
                    // throws on the first bad value, so a wrong value elsewhere blocks this
                    // field's save until it is corrected.
                    // Empty text is sent as null so the view model can tell a cleared field from a
                    // typed value.
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetSerialNumber(string.IsNullOrEmpty(BarcodeText.Text) ? null : BarcodeText.Text); }, _AppFormContext);
                }
            };
            BarcodeText.IsScannable = true;
            BarcodeText.Parent = this;
            BarcodeScanButton = FindViewById<ImageView>(Resource.Id.BarcodeScanButton);
            // The camera button starts BarcodeScan, which ends in LoadFromScan through
            // HandleScanResult and OnCameraBarcodeScanAsync.
            BarcodeScanButton.Click += (sender, e) => { BarcodeScan(); };
            ProductDescriptionText = FindViewById<EditText>(Resource.Id.ProductDescriptionText);
            ProductDescriptionText.Text = _ViewModel.Description;
            ProductDescriptionText.FocusChange += async (sender, e) =>
            {
                if (ProductDescriptionText.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetDescription(string.IsNullOrEmpty(ProductDescriptionText.Text) ? null : ProductDescriptionText.Text); }, _AppFormContext);
                }
            };
            PriceText = FindViewById<EditText>(Resource.Id.PriceText);
            PriceText.Text = _ViewModel.Price.ToString() ?? string.Empty;
            PriceText.FocusChange += async (sender, e) =>
            {
                if (PriceText.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetPrice(string.IsNullOrEmpty(PriceText.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(PriceText.Text))); }, _AppFormContext);
                }
            };
            Discount1Text = FindViewById<EditText>(Resource.Id.Discount1Text);
            Discount1Text.Text = _ViewModel.Discount1.ToString() ?? string.Empty;
            Discount1Text.FocusChange += async (sender, e) =>
            {
                if (Discount1Text.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetDiscount1(string.IsNullOrEmpty(Discount1Text.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(Discount1Text.Text))); }, _AppFormContext);
                }
            };
            Discount2Text = FindViewById<EditText>(Resource.Id.Discount2Text);
            Discount2Text.Text = _ViewModel.Discount2.ToString() ?? string.Empty;
            Discount2Text.FocusChange += async (sender, e) =>
            {
                if (Discount2Text.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetDiscount2(string.IsNullOrEmpty(Discount2Text.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(Discount2Text.Text))); }, _AppFormContext);
                }
            };
            Discount3Text = FindViewById<EditText>(Resource.Id.Discount3Text);
            Discount3Text.Text = _ViewModel.Discount3.ToString() ?? string.Empty;
            Discount3Text.FocusChange += async (sender, e) =>
            {
                if (Discount3Text.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetDiscount3(string.IsNullOrEmpty(Discount3Text.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(Discount3Text.Text))); }, _AppFormContext);
                }
            };
            Discount4Text = FindViewById<EditText>(Resource.Id.Discount4Text);
            Discount4Text.Text = _ViewModel.Discount4.ToString() ?? string.Empty;
            Discount4Text.FocusChange += async (sender, e) =>
            {
                if (Discount4Text.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetDiscount4(string.IsNullOrEmpty(Discount4Text.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(Discount4Text.Text))); }, _AppFormContext);
                }
            };
            Discount5Text = FindViewById<EditText>(Resource.Id.Discount5Text);
            Discount5Text.Text = _ViewModel.Discount5.ToString() ?? string.Empty;
            Discount5Text.FocusChange += async (sender, e) =>
            {
                if (Discount5Text.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetDiscount5(string.IsNullOrEmpty(Discount5Text.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(Discount5Text.Text))); }, _AppFormContext);
                }
            };
            QuantityText = FindViewById<EditText>(Resource.Id.QuantityText);
            QuantityText.Text = _ViewModel.Quantity.ToString() ?? string.Empty;
            QuantityText.FocusChange += async (sender, e) =>
            {
                if (QuantityText.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetQuantity(string.IsNullOrEmpty(QuantityText.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(QuantityText.Text))); }, _AppFormContext);
                }
            };
            UnitOfMeasureText = FindViewById<EditText>(Resource.Id.UnitOfMeasureText);
            // Unit of measure, like description and barcode, is sent as typed text with empty as
            // null. CheckInputValues never checks these text fields, but it still runs first and
            // can block their save.
            UnitOfMeasureText.Text = _ViewModel.UnitOfMeasure;
            UnitOfMeasureText.FocusChange += async (sender, e) =>
            {
                if (UnitOfMeasureText.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetUnitOfMeasure(string.IsNullOrEmpty(UnitOfMeasureText.Text) ? null : UnitOfMeasureText.Text); }, _AppFormContext);
                }
            };

            // The calculated price has no focus handler, so edits here never reach the view model
            // from this control. The box only shows values written by OnViewModelPropertyChanged,
            // though CheckInputValues still checks its text.
            CalculatedPriceText = FindViewById<EditText>(Resource.Id.CalculatedPriceText);
            CalculatedPriceText.Text = _ViewModel.CalculatedPrice.ToString() ?? string.Empty;

            FinalDiscountText = FindViewById<EditText>(Resource.Id.FinalDiscountText);
            FinalDiscountText.Text = _ViewModel.FinalDiscount.ToString() ?? string.Empty;

            // Final discount is one of the editable fields on the totals side, next to VAT. Both
            // save through the view model's setters.
            FinalDiscountText.FocusChange += async (sender, e) =>
            {
                if (FinalDiscountText.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetFinalDiscount(string.IsNullOrEmpty(FinalDiscountText.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(FinalDiscountText.Text))); }, _AppFormContext);
                }
            };

            // Subtotal and total have no focus handler either, like the calculated price. Only the
            // VAT box between them writes back.
            SubtotalText = FindViewById<EditText>(Resource.Id.SubtotalText);
            SubtotalText.Text = _ViewModel.SubTotal.ToString() ?? string.Empty;
            VatText = FindViewById<EditText>(Resource.Id.VatText);
            VatText.Text = _ViewModel.Vat.ToString() ?? string.Empty;

            VatText.FocusChange += async (sender, e) =>
            {
                if (VatText.Enabled)
                {
                    await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => { CheckInputValues(); await _ViewModel.SetVat(string.IsNullOrEmpty(VatText.Text) ? (double?)null : Convert.ToDouble(Converter.ParseDouble(VatText.Text))); }, _AppFormContext);
                }
            };
            TotalText = FindViewById<EditText>(Resource.Id.TotalText);
            TotalText.Text = _ViewModel.Total.ToString() ?? string.Empty;

            // The label text is loaded only once. OnViewModelPropertyChanged has no LabelText
            // case, so this text is not refreshed later.
            WebView _LabelTextWebview = FindViewById<WebView>(Resource.Id.LabelTextWebview);
            _LabelTextWebview.SetText(_ViewModel.LabelText);

            // The view-model hooks come last because both handlers touch the view fields found
            // above. A notification raised before those lookups would meet null fields. The
            // property callback is set by plain assignment rather than added with +=.
            _CameraScanner = new MobileBarcodeScanner();
            ((IAsyncNotifyPropertyChanged)_ViewModel).AsyncPropertyChanged = this.OnViewModelPropertyChanged;
            _ViewModel.EditabilityConfigurationChanged += this.OnViewModelEditabilityConfigurationChanged;
        }

        /// <summary>
        /// Re-applies the per-field enabled flags each time the view model reports that its
        /// editability rules changed.
        /// </summary>
        private void OnViewModelEditabilityConfigurationChanged(object sender, EventArgs e)
        {
            this.SetEditability();
        }

        /// <summary>
        /// Copies one changed view-model property into its box, and null strings show as empty
        /// text. A product change rekeys or resets the additional-data panel, and IsEnabled
        /// triggers a full SetGui pass. Any property name without a case throws
        /// NotImplementedException, so every property the view model reports must be listed here.
        /// </summary>
        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(_ViewModel.CalculatedPrice):
                    CalculatedPriceText.Text = _ViewModel.CalculatedPrice.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.Description):
                    ProductDescriptionText.Text = _ViewModel.Description ?? string.Empty;
                    break;
                case nameof(_ViewModel.Discount1):
                    Discount1Text.Text = _ViewModel.Discount1.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.Discount2):
                    Discount2Text.Text = _ViewModel.Discount2.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.Discount3):
                    Discount3Text.Text = _ViewModel.Discount3.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.Discount4):
                    Discount4Text.Text = _ViewModel.Discount4.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.Discount5):
                    Discount5Text.Text = _ViewModel.Discount5.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.ErpCode):
                    ErpCodeText.Text = _ViewModel.ErpCode ?? string.Empty;
                    break;
                case nameof(_ViewModel.FinalDiscount):
                    FinalDiscountText.Text = _ViewModel.FinalDiscount.ToString() ?? string.Empty;
                    break;
                // The five discounts show it; it has no field of its own.
                case nameof(_ViewModel.FullDiscount):
                    break;
                case nameof(_ViewModel.Price):
                    PriceText.Text = _ViewModel.Price.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.Quantity):
                    QuantityText.Text = _ViewModel.Quantity.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.SerialNumber):
                    BarcodeText.Text = _ViewModel.SerialNumber ?? string.Empty;
                    break;
                case nameof(_ViewModel.SubTotal):
                    SubtotalText.Text = _ViewModel.SubTotal.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.Total):
                    TotalText.Text = _ViewModel.Total.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.UnitOfMeasure):
                    UnitOfMeasureText.Text = _ViewModel.UnitOfMeasure ?? string.Empty;
                    break;
                case nameof(_ViewModel.Vat):
                    VatText.Text = _ViewModel.Vat.ToString() ?? string.Empty;
                    break;
                case nameof(_ViewModel.CurrentUiProductRevision):
                    if (_ViewModel.CurrentUiProductRevision != null)
                    {
                        SetAdditionalDataProductKey(_ViewModel.CurrentUiProductRevision.Value);
                    }
                    else
                    {
                        // With no revision left, the panel key is cleared so the panel does not
                        // keep pointing at the old product.
                        _AdditionalDataObject.ResetKey();
                    }
                    break;
                case nameof(_ViewModel.IsEnabled):
                    this.BindVisibilityFromViewModel();
                    break;
                default:
                    throw new NotImplementedException();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Named step for the IsEnabled notification. It redoes both visibility and editability
        /// through SetGui.
        /// </summary>
        private void BindVisibilityFromViewModel()
        {
            this.SetGui();
        }

        /// <summary>
        /// Looks the scanned text up as a barcode in the current center and chooses a path by the
        /// number of matches. No match puts the raw text in the barcode box. One match selects that
        /// product's revision and keys the panel to its product. Two or more open the search dialog
        /// so the user picks one. Empty scan data does nothing.
        /// </summary>
        private async void LoadFromScan(BarcodeScannerEventArgs e)
        {
            List<ProductsInfo> bolProducts;
            if (!String.IsNullOrEmpty(e.Data))
            {
                // In OnlyFromInput mode there is no catalogue lookup; the scanned text is only
                // copied into the barcode field.
                if (_ViewModel.Mode != Enums.Model.ProductModes.OnlyFromInput)
                {
                    bolProducts = ProductsInfo.GetListOfProductsByBarcode(e.Data, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, Guid.Empty);
                    if (bolProducts.Count == 0)
                    {
                        // Only the box text changes here. SetSerialNumber runs later, when the
                        // barcode box's focus handler fires.
                        BarcodeText.Text = e.Data;
                    }
                    if (bolProducts.Count == 1)
                    {
                        await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => await _ViewModel.SetUiProductRevision(bolProducts[0].UiProductRevision), _AppFormContext);
                        this._AdditionalDataObject.SetKey(bolProducts[0].UiProduct);
                    }
                    else if (bolProducts.Count > 1)
                    {
                        FilterBuilder filterBuilder = new(FilterTypes.Product, _IdUser, _IdCenter);
                        this.CreateSearchProduct(e.Data, filterBuilder.CreateSqlFilter(_ViewModel.FilterData.DataContainer, _ViewModel.FilterData.Filter));
                    }
                }
                else
                {
                    BarcodeText.Text = e.Data;
                }
            }
        }

        /// <summary>
        /// Enables each box and its label from the matching ProductEditability flag. The scan
        /// button follows the serial number flag, so it works only when the barcode box does.
        /// </summary>
        private void SetEditability()
        {
            // The search button is disabled in OnlyFromInput mode because that mode never looks
            // products up.
            if (_ViewModel.Mode == Enums.Model.ProductModes.OnlyFromInput)
            {
                SearchProductButton.Enabled = false;
            }
            else
            {
                SearchProductButton.Enabled = true;
            }

            ErpCodeText.Enabled = _ViewModel.ProductEditability.IsEnabledErpCode;
            BarcodeText.Enabled = _ViewModel.ProductEditability.IsEnabledSerialNumber;
            BarcodeScanButton.Enabled = _ViewModel.ProductEditability.IsEnabledSerialNumber;
            ProductDescriptionText.Enabled = _ViewModel.ProductEditability.IsEnabledDescription;
            PriceText.Enabled = _ViewModel.ProductEditability.IsEnabledPrice;
            Discount1Text.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount1;
            Discount2Text.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount2;
            Discount3Text.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount3;
            Discount4Text.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount4;
            Discount5Text.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount5;
            QuantityText.Enabled = _ViewModel.ProductEditability.IsEnabledQuantity;
            UnitOfMeasureText.Enabled = _ViewModel.ProductEditability.IsEnabledUnitOfMeasure;
            CalculatedPriceText.Enabled = _ViewModel.ProductEditability.IsEnabledCalculatedPrice;
            FinalDiscountText.Enabled = _ViewModel.ProductEditability.IsEnabledFinalDiscount;
            SubtotalText.Enabled = _ViewModel.ProductEditability.IsEnabledSubtotal;
            VatText.Enabled = _ViewModel.ProductEditability.IsEnabledVat;
            TotalText.Enabled = _ViewModel.ProductEditability.IsEnabledTotal;
            ErpCodeLabel.Enabled = _ViewModel.ProductEditability.IsEnabledErpCode;
            BarcodeLabel.Enabled = _ViewModel.ProductEditability.IsEnabledSerialNumber;
            ProductDescriptionLabel.Enabled = _ViewModel.ProductEditability.IsEnabledDescription;
            PriceLabel.Enabled = _ViewModel.ProductEditability.IsEnabledPrice;
            Discount1Label.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount1;
            Discount2Label.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount2;
            Discount3Label.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount3;
            Discount4Label.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount4;
            Discount5Label.Enabled = _ViewModel.ProductEditability.IsEnabledDiscount5;
            QuantityLabel.Enabled = _ViewModel.ProductEditability.IsEnabledQuantity;
            UnitOfMeasureLabel.Enabled = _ViewModel.ProductEditability.IsEnabledUnitOfMeasure;
            CalculatedPriceLabel.Enabled = _ViewModel.ProductEditability.IsEnabledCalculatedPrice;
            FinalDiscountLabel.Enabled = _ViewModel.ProductEditability.IsEnabledFinalDiscount;
            SubtotalLabel.Enabled = _ViewModel.ProductEditability.IsEnabledSubtotal;
            VatLabel.Enabled = _ViewModel.ProductEditability.IsEnabledVat;
            TotalLabel.Enabled = _ViewModel.ProductEditability.IsEnabledTotal;
        }

        /// <summary>
        /// Each field has three views, its box, label and row, and all three follow the same
        /// ProductVisibility flag. Gone is used rather than Invisible, so hidden rows take no
        /// space. The scan button shows only if the serial number is both visible and editable; for
        /// example, a visible but locked barcode shows without its scan button.
        /// </summary>
        private void SetVisibility()
        {
            ErpCodeText.Visibility = _ViewModel.ProductVisibility.IsVisibleErpCode ? ViewStates.Visible : ViewStates.Gone;
            BarcodeText.Visibility = _ViewModel.ProductVisibility.IsVisibleSerialNumber ? ViewStates.Visible : ViewStates.Gone;
            BarcodeScanButton.Visibility = (_ViewModel.ProductVisibility.IsVisibleSerialNumber && _ViewModel.ProductEditability.IsEnabledSerialNumber) ? ViewStates.Visible : ViewStates.Gone;
            ProductDescriptionText.Visibility = _ViewModel.ProductVisibility.IsVisibleDescription ? ViewStates.Visible : ViewStates.Gone;
            PriceText.Visibility = _ViewModel.ProductVisibility.IsVisiblePrice ? ViewStates.Visible : ViewStates.Gone;
            Discount1Text.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount1 ? ViewStates.Visible : ViewStates.Gone;
            Discount2Text.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount2 ? ViewStates.Visible : ViewStates.Gone;
            Discount3Text.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount3 ? ViewStates.Visible : ViewStates.Gone;
            Discount4Text.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount4 ? ViewStates.Visible : ViewStates.Gone;
            Discount5Text.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount5 ? ViewStates.Visible : ViewStates.Gone;
            QuantityText.Visibility = _ViewModel.ProductVisibility.IsVisibleQuantity ? ViewStates.Visible : ViewStates.Gone;
            UnitOfMeasureText.Visibility = _ViewModel.ProductVisibility.IsVisibleUnitOfMeasure ? ViewStates.Visible : ViewStates.Gone;
            CalculatedPriceText.Visibility = _ViewModel.ProductVisibility.IsVisibleCalculatedPrice ? ViewStates.Visible : ViewStates.Gone;
            FinalDiscountText.Visibility = _ViewModel.ProductVisibility.IsVisibleFinalDiscount ? ViewStates.Visible : ViewStates.Gone;
            SubtotalText.Visibility = _ViewModel.ProductVisibility.IsVisibleSubtotal ? ViewStates.Visible : ViewStates.Gone;
            VatText.Visibility = _ViewModel.ProductVisibility.IsVisibleVat ? ViewStates.Visible : ViewStates.Gone;
            TotalText.Visibility = _ViewModel.ProductVisibility.IsVisibleTotal ? ViewStates.Visible : ViewStates.Gone;
            ErpCodeLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleErpCode ? ViewStates.Visible : ViewStates.Gone;
            BarcodeLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleSerialNumber ? ViewStates.Visible : ViewStates.Gone;
            ProductDescriptionLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleDescription ? ViewStates.Visible : ViewStates.Gone;
            PriceLabel.Visibility = _ViewModel.ProductVisibility.IsVisiblePrice ? ViewStates.Visible : ViewStates.Gone;
            Discount1Label.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount1 ? ViewStates.Visible : ViewStates.Gone;
            Discount2Label.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount2 ? ViewStates.Visible : ViewStates.Gone;
            Discount3Label.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount3 ? ViewStates.Visible : ViewStates.Gone;
            Discount4Label.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount4 ? ViewStates.Visible : ViewStates.Gone;
            Discount5Label.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount5 ? ViewStates.Visible : ViewStates.Gone;
            QuantityLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleQuantity ? ViewStates.Visible : ViewStates.Gone;
            UnitOfMeasureLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleUnitOfMeasure ? ViewStates.Visible : ViewStates.Gone;
            CalculatedPriceLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleCalculatedPrice ? ViewStates.Visible : ViewStates.Gone;
            FinalDiscountLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleFinalDiscount ? ViewStates.Visible : ViewStates.Gone;
            SubtotalLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleSubtotal ? ViewStates.Visible : ViewStates.Gone;
            VatLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleVat ? ViewStates.Visible : ViewStates.Gone;
            TotalLabel.Visibility = _ViewModel.ProductVisibility.IsVisibleTotal ? ViewStates.Visible : ViewStates.Gone;

            llRicerca.Visibility = _ViewModel.ProductVisibility.IsVisibleErpCode ? ViewStates.Visible : ViewStates.Gone;
            BarcodeLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleSerialNumber ? ViewStates.Visible : ViewStates.Gone;
            ProductDescriptionLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleDescription ? ViewStates.Visible : ViewStates.Gone;
            PriceLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisiblePrice ? ViewStates.Visible : ViewStates.Gone;
            Discount1LinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount1 ? ViewStates.Visible : ViewStates.Gone;
            Discount2LinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount2 ? ViewStates.Visible : ViewStates.Gone;
            Discount3LinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount3 ? ViewStates.Visible : ViewStates.Gone;
            Discount4LinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount4 ? ViewStates.Visible : ViewStates.Gone;
            Discount5LinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleDiscount5 ? ViewStates.Visible : ViewStates.Gone;
            QuantityLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleQuantity ? ViewStates.Visible : ViewStates.Gone;
            UnitOfMeasureLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleUnitOfMeasure ? ViewStates.Visible : ViewStates.Gone;
            CalculatedPriceLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleCalculatedPrice ? ViewStates.Visible : ViewStates.Gone;
            FinalDiscountLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleFinalDiscount ? ViewStates.Visible : ViewStates.Gone;
            SubtotalLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleSubtotal ? ViewStates.Visible : ViewStates.Gone;
            VatLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleVat ? ViewStates.Visible : ViewStates.Gone;
            FinalPriceLinearLayout.Visibility = _ViewModel.ProductVisibility.IsVisibleTotal ? ViewStates.Visible : ViewStates.Gone;

            // Runs last so OnlyFromInput mode hides the ERP code and its buttons even when the
            // configuration shows them.
            if (_ViewModel.Mode == Enums.Model.ProductModes.OnlyFromInput)
            {
                ErpCodeLabel.Visibility = ViewStates.Gone;
                ErpCodeText.Visibility = ViewStates.Gone;
                SearchProductButton.Visibility = ViewStates.Gone;
                CleanProductButton.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Whole-control visibility comes first. When IsVisible is false the control is Gone and
        /// the per-field visibility is left as it was. Read-only or fixed-planning state then turns
        /// off all inputs and buttons and skips the per-field rules; otherwise SetEditability
        /// applies them.
        /// </summary>
        private void SetGui()
        {
            if (this._ViewModel.IsVisible)
            {
                this.Visibility = ViewStates.Visible;
                this.SetVisibility();
            }
            else
            {
                this.Visibility = ViewStates.Gone;
            }

            if (this._ViewModel.IsReadOnly || this._ViewModel.IsFixedPlanning)
            {
                this.EnableGui(false);
            }
            else
            {
                this.SetEditability();
            }
        }

        /// <summary>
        /// Sets every input box and button to one state, while labels keep their own. Used to lock
        /// the whole control in read-only or fixed-planning state.
        /// </summary>
        private void EnableGui(bool enable)
        {
            ErpCodeText.Enabled = enable;
            SearchProductButton.Enabled = enable;
            CleanProductButton.Enabled = enable;
            BarcodeText.Enabled = enable;
            BarcodeScanButton.Enabled = enable;
            ProductDescriptionText.Enabled = enable;
            PriceText.Enabled = enable;
            Discount1Text.Enabled = enable;
            Discount2Text.Enabled = enable;
            Discount3Text.Enabled = enable;
            Discount4Text.Enabled = enable;
            Discount5Text.Enabled = enable;
            QuantityText.Enabled = enable;
            UnitOfMeasureText.Enabled = enable;
            CalculatedPriceText.Enabled = enable;
            FinalDiscountText.Enabled = enable;
            SubtotalText.Enabled = enable;
            VatText.Enabled = enable;
            TotalText.Enabled = enable;
        }

        /// <summary>
        /// Opens the product search dialog with a SQL filter built from the view model's filter
        /// data for this user and center. The chosen product comes back through
        /// OkButtonCallBackFromDialog. Convert.ToInt32 throws OverflowException if the center id is
        /// beyond the int range.
        /// </summary>
        private void CreateSearchProduct(string barcode, string filterCategory)
        {
            FilterBuilder filterBuilder; filterBuilder = new FilterBuilder(FilterTypes.Product, _IdUser, _IdCenter);
            SearchProductDialog alertDialog = new(_AppFormContext, Convert.ToInt32(_IdCenter), _UiInstance, filterBuilder.CreateSqlFilter(_ViewModel.FilterData.DataContainer, _ViewModel.FilterData.Filter), App.Instance.SQLiteConnection, this.OkButtonCallBackFromDialog);
            alertDialog.SetTitle("Search".translate());
            // The type check is exact, so only an ActivityWorkflow itself, not a subclass, records
            // the open dialog in ChoiceAlertDialog. The dismiss listener clears that reference
            // when the dialog closes.
            if (_AppFormContext.GetType() == typeof(ActivityWorkflow))
            {
                ((ActivityWorkflow)_AppFormContext).ChoiceAlertDialog = alertDialog;
                alertDialog.SetOnDismissListener(new ProductListDialogOnDismissListener(((ActivityWorkflow)_AppFormContext)));
            }
            alertDialog.Show();
        }

        /// <summary>
        /// Runs when the dialog confirms a product, and a null product leaves the current choice as
        /// it is. The revision goes to the view model, and the additional-data panel is keyed by
        /// the product.
        /// </summary>
        private async void OkButtonCallBackFromDialog(TaltaTor.Core.SQLNet.ProductsInfo productInfo)
        {
            if (productInfo != null)
            {
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => await _ViewModel.SetUiProductRevision(productInfo.UiProductRevision), _AppFormContext);
                this._AdditionalDataObject.SetKey(productInfo.UiProduct);
            }
        }

        /// <summary>
        /// Clears the product on the view model first, then resets the additional-data key so the
        /// panel no longer refers to the old product.
        /// </summary>
        private async void CleanProductCallback(object sender, EventArgs e)
        {
            await WorkflowControlExceptionManager.ManageWorkflowControlException(async () => await _ViewModel.SetUiProductRevision(null), _AppFormContext);
            _AdditionalDataObject.ResetKey();
        }

        /// <summary>
        /// Opens the search dialog with no scanned text, for a manual search.
        /// </summary>
        private void SearchProductCallback(object sender, EventArgs e)
        {
            FilterBuilder filterBuilder; filterBuilder = new FilterBuilder(FilterTypes.Product, _IdUser, _IdCenter);
            this.CreateSearchProduct(null, filterBuilder.CreateSqlFilter(_ViewModel.FilterData.DataContainer, _ViewModel.FilterData.Filter));
        }

        /// <summary>
        /// Checks the numeric boxes in a fixed order: price, five discounts, quantity, final
        /// discount, VAT, calculated price, subtotal and total. A box passes when it is empty, or
        /// when its Converter.ParseDouble value, turned back into text, parses as a decimal. The
        /// first box that fails is emptied and an InputException with a translated message is
        /// thrown, so later boxes are not checked and the caller's setter does not run.
        /// </summary>
        private void CheckInputValues()
        {
            if (!String.IsNullOrEmpty(PriceText.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(PriceText.Text).ToString(), out _))
                {
                    // The box is emptied before the throw, so its next save sends null rather than
                    // the rejected text.
                    PriceText.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Price Value"));
                }
            }
            if (!String.IsNullOrEmpty(Discount1Text.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(Discount1Text.Text).ToString(), out _))
                {
                    Discount1Text.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Discount1 Value"));
                }
            }
            if (!String.IsNullOrEmpty(Discount2Text.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(Discount2Text.Text).ToString(), out _))
                {
                    Discount2Text.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Discount2 Value"));
                }
            }
            if (!String.IsNullOrEmpty(Discount3Text.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(Discount3Text.Text).ToString(), out _))
                {
                    Discount3Text.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Discount3 Value"));
                }
            }
            if (!String.IsNullOrEmpty(Discount4Text.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(Discount4Text.Text).ToString(), out _))
                {
                    Discount4Text.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Discount4 Value"));
                }
            }
            if (!String.IsNullOrEmpty(Discount5Text.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(Discount5Text.Text).ToString(), out _))
                {
                    Discount5Text.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Discount5 Value"));
                }
            }
            if (!String.IsNullOrEmpty(QuantityText.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(QuantityText.Text).ToString(), out _))
                {
                    QuantityText.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Quantity Value"));
                }
            }
            if (!String.IsNullOrEmpty(FinalDiscountText.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(FinalDiscountText.Text).ToString(), out _))
                {
                    FinalDiscountText.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong FinalDiscount Value"));
                }
            }
            if (!String.IsNullOrEmpty(VatText.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(VatText.Text).ToString(), out _))
                {
                    VatText.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Vat Value"));
                }
            }
            if (!String.IsNullOrEmpty(CalculatedPriceText.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(CalculatedPriceText.Text).ToString(), out _))
                {
                    CalculatedPriceText.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Calculated Value of Product"));
                }
            }
            // Subtotal and total reuse the calculated-price message key.
            if (!String.IsNullOrEmpty(SubtotalText.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(SubtotalText.Text).ToString(), out _))
                {
                    SubtotalText.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Calculated Value of Product"));
                }
            }
            if (!String.IsNullOrEmpty(TotalText.Text))
            {
                if (!Decimal.TryParse(Converter.ParseDouble(TotalText.Text).ToString(), out _))
                {
                    TotalText.Text = String.Empty;
                    throw new InputException(App.Instance.Lang.GetTranslation("Wrong Calculated Value of Product"));
                }
            }
        }

        /// <summary>
        /// Opens the camera scanner with native scanning and the harder search mode, then hands the
        /// result on. A scan that is cancelled or fails leaves the panel unchanged; a failure is
        /// reported to the user.
        /// </summary>
        private async void BarcodeScan()
        {
            // Uses the scanner's built-in overlay, and these prompts are set again before each
            // scan.
            _CameraScanner.UseCustomOverlay = false;
            _CameraScanner.TopText = "Hold the camera up to the barcode\nAbout 6 inches away";
            _CameraScanner.BottomText = "Wait for the barcode to automatically scan!";
            try
            {

                // TryHarder makes ZXing spend more effort finding a code. Native scanning is
                // requested, and Code 39 extended mode stays off.
                var options = new MobileBarcodeScanningOptions
                {
                    UseCode39ExtendedMode = false,
                    UseNativeScanning = true,
                    TryHarder = true
                };

                var resultBarcode = await _CameraScanner.Scan(options);
                // The raw result is wrapped so HandleScanResult can read the barcode text and
                // check its check digit.
                ValvaRexZXingResult resultDescriptor = new ValvaRexZXingResult(resultBarcode);
                await HandleScanResult(resultDescriptor);
            }
            catch (Exception ex)
            {
                _AppFormContext.ManageException(ex);
            }
        }

        /// <summary>
        /// Ignores a null result or an empty barcode. A code whose check digit fails shows the
        /// wrapper's invalid message and goes no further. A valid one is passed, with its format
        /// name, to OnCameraBarcodeScanAsync and from there to LoadFromScan.
        /// </summary>
        private async Task HandleScanResult(ValvaRexZXingResult result)
        {
            if (result != null && !string.IsNullOrEmpty(result.Barcode))
            {
                if (result.HasValidCheckdigit)
                {
                    BarcodeScannerEventArgs resultBarcode = new BarcodeScannerEventArgs(result.Barcode, result.Result.BarcodeFormat.ToString());
                    await this.OnCameraBarcodeScanAsync(this, resultBarcode);
                }
                else
                {
                    result.BarCodeInvalidMessage();
                }
            }
        }

        /// <summary>
        /// Turns a product revision into its product and keys the additional-data panel by that
        /// product's UiProduct. A revision with no product info throws ArgumentNullException, which
        /// reaches the caller, either the constructor's Initialize or the property-change handler.
        /// </summary>
        private void SetAdditionalDataProductKey(Guid UiProductRevision)
        {
            ProductsInfo? productInfo = ProductsInfo.GetProductInfoFromUiRevision(UiProductRevision) ?? throw new ArgumentNullException(nameof(productInfo));
            this._AdditionalDataObject.SetKey(productInfo.UiProduct);
        }

        /// <summary>
        /// Derives from Java.Lang.Object because Android calls it through a Java listener
        /// interface. On dismiss it clears the activity's ChoiceAlertDialog, so the activity stops
        /// holding the closed dialog.
        /// </summary>
        private class ProductListDialogOnDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            private ActivityWorkflow _Context;
            public ProductListDialogOnDismissListener(ActivityWorkflow context)
            {
                _Context = context;
            }

            public void OnDismiss(IDialogInterface? dialog)
            {
                _Context.ChoiceAlertDialog = null;
            }
        }
    }
}
