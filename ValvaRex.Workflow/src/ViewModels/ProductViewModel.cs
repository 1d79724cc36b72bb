/*
 * Edits one product entry of a workflow step and keeps a set of display fields in step with the
 * underlying product item. Fields are filled either from the item's stored value, where manual
 * product data wins over registry data, or from a product revision loaded from the repository when
 * a registry revision is picked. Every change flows back into the item through
 * UpdateProductItemValue. Calculated price, subtotal and total are recomputed from price, five
 * chained discounts, quantity, final discount and VAT whenever an input changes. Each write
 * detaches the item's change handler and reattaches it afterwards, so the view model's own
 * write-back does not trigger a rebind. Initialize must run after construction to load the fields
 * and start listening to the item.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// Implements IDataContainerSettable so the data container behind the category filter can be
    /// swapped after construction through SetDataContainer.
    /// </summary>
    internal class ProductViewModel : WorkflowViewModel, IDataContainerSettable, IProductViewModel
    {
        /// <summary>
        /// Cached copies of the product values shown to the UI; a null number or string means the
        /// value is unset, and these fields are the source from which UpdateProductItemValue
        /// rebuilds the item value.
        /// </summary>
        private string _ErpCode;
        private string _SerialNumber;
        private string _Description;
        private double? _Price;
        private double? _Discount1;
        private double? _Discount2;
        private double? _Discount3;
        private double? _Discount4;
        private double? _Discount5;
        private double? _Quantity;
        private string _UnitOfMeasure;
        /// <summary>
        /// The next four fields are derived: UpdateCalculatedValue overwrites them from the inputs
        /// after every binding and every input change.
        /// </summary>
        private double? _CalculatedPrice;
        private double? _SubTotal;
        private double? _FinalDiscount;
        private double? _Vat;
        private double? _Total;

        /// <summary>
        /// Wraps the registry revision currently selected; its UiProductRevision is null when no
        /// registry product is chosen, and the field itself is null until Initialize runs or right
        /// after a revision is cleared.
        /// </summary>
        private UtilityProductRepository _CurrentProductRevision;
        /// <summary>
        /// Replaced as a whole by SetProductDataEditability whenever the selection mode changes,
        /// and checked by every setter before it writes.
        /// </summary>
        private IProductDataEditability _ProductDataEditability;
        /// <summary>
        /// Built once in the constructor from the configured visibility and not changed afterwards.
        /// </summary>
        private IProductDataVisibility _ProductDataVisibility;

        private readonly IProductItem _ProductItem;
        /// <summary>
        /// Agenda counterpart of the product item, read for IsFixedPlanning and for the
        /// programmed-value check in Validate.
        /// </summary>
        private readonly IProductAgendaItem _AgendaProductItem;
        private readonly IProductRevisionRepository _ProductRevisionRepository;
        /// <summary>
        /// Not readonly because SetDataContainer rebuilds it around a new container while keeping
        /// the same category filter.
        /// </summary>
        private IFilterData _FilterData;

        /// <summary>
        /// Raised at the end of each SetProductDataEditability call so bound views can re-read
        /// ProductEditability.
        /// </summary>
        public event EventHandler EditabilityConfigurationChanged;

        /// <summary>
        /// Requires non-null product item, agenda item, repository and data container; the enabling
        /// state item and the describer are handed to the base class.
        /// </summary>
        public ProductViewModel(IEnablingStateItem enablingStateItem, IProductItem productItem, IProductAgendaItem productAgendaItem, IProductRevisionRepository productRepository, DataContainer dataContainerForCategoryFilter) : base(productItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires(productItem, "productItem").IsNotNull();
            Condition.Requires(productAgendaItem, "productAgendaItem").IsNotNull();
            Condition.Requires(productRepository, "productRepository").IsNotNull();
            Condition.Requires(dataContainerForCategoryFilter, "dataContainerForCategoryFilter").IsNotNull();
            // If the describer is not an IProductVariableDescriber, the as-cast yields null and
            // construction fails with a NullReferenceException at the CategoryFilter access.
            IProductVariableDescriber productVariableDescriber = productItem.VariableDescriber as IProductVariableDescriber;
            _ProductItem = productItem;
            _AgendaProductItem = productAgendaItem;
            _ProductRevisionRepository = productRepository;
            _FilterData = new FilterData(productVariableDescriber.CategoryFilter, dataContainerForCategoryFilter);

            // The first editability depends only on whether the stored value already holds a
            // registry product, because no revision has been loaded yet.
            SetProductDataEditability(_ProductItem.Value.RegistryProductValue != null);
            SetProductDataVisibility();

            // The enabling handler is attached here, but the product item handler is attached only
            // in Initialize, after the fields have been bound.
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;
            InitializeGuidModeProperty(productVariableDescriber.GuiMode, productAgendaItem);
        }

        /// <summary>
        /// Loads the fields from the item, recomputes totals and writes the result back, then
        /// begins reacting to outside changes of the item.
        /// </summary>
        public override async Task Initialize()
        {
            await BindProductValueToFields();
            // Attaching after binding keeps the write-back inside BindProductValueToFields from
            // firing OnCurrentItemValueChange and rebinding in a loop.
            _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
        }

        /// <summary>
        /// Null both when no registry product is selected and before Initialize has loaded a
        /// revision.
        /// </summary>
        public Guid? CurrentUiProductRevision => _CurrentProductRevision?.UiProductRevision;

        /// <summary>
        /// Switches the selected registry revision: clearing it wipes all fields, picking one loads
        /// the revision and copies its data into the fields. In both cases the item is rewritten,
        /// CurrentUiProductRevision is announced and, for recomputing enablers, the handler is told
        /// to recompute.
        /// </summary>
        public async Task SetUiProductRevision(Guid? uiProductRevision)
        {
            if (uiProductRevision != _CurrentProductRevision?.UiProductRevision)
            {
                // Detached for the whole switch so the item writes made below do not call back
                // into OnCurrentItemValueChange.
                _ProductItem.AsyncPropertyChanged = null;
                // Editability is rebuilt only when the selection changes between none and some, in
                // either direction; going from one revision to another keeps it. The first part
                // can read _CurrentProductRevision without a null check because the outer
                // comparison guarantees it is non-null when uiProductRevision is null.
                if ((!uiProductRevision.HasValue && _CurrentProductRevision.UiProductRevision.HasValue) || (uiProductRevision.HasValue && _CurrentProductRevision?.UiProductRevision.HasValue != true))
                {
                    SetProductDataEditability(uiProductRevision.HasValue);
                }
                // Reached only when a selection is removed; CleanProductValues resets every field
                // and writes an empty item value.
                if (!uiProductRevision.HasValue && _CurrentProductRevision?.UiProductRevision.HasValue == true)
                {
                    await CleanProductValues();
                    _CurrentProductRevision = null;
                }
                else
                {
                    // In this branch uiProductRevision always has a value, since a null argument
                    // with a current selection took the branch above and a null argument without
                    // one fails the outer comparison.
                    _CurrentProductRevision = await UtilityProductRepository.Create(uiProductRevision, _ProductRevisionRepository);
                    
                    // The revision's own values replace the fields, but FinalDiscount is not part
                    // of a revision, so a previously entered final discount is kept and feeds the
                    // recomputation.
                    await BindProductRevisionToFields(_CurrentProductRevision?.ProductRevision);

                    // The handler is cleared again before each write so that item notifications
                    // raised by the recomputation and by the write-back cannot rebind the fields
                    // from the item halfway through.
                    _ProductItem.AsyncPropertyChanged = null;

                    await UpdateCalculatedValue();

                    _ProductItem.AsyncPropertyChanged = null;
                    await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                }

                // Reattaching only after the notification keeps UI reactions to this change from
                // re-entering the item handler.
                await NotifyPropertyChanged(nameof(CurrentUiProductRevision));
                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
                // Only describers flagged as recomputing enablers ask the handler to re-evaluate
                // dependent view models after the change.
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
        }

        public IProductDataEditability ProductEditability => _ProductDataEditability;

        /// <summary>
        /// Mode is read from the describer on every access, so it reflects the configured mode, not
        /// the mode resolved in SetProductDataEditability.
        /// </summary>
        public ProductModes Mode => (_ProductItem.VariableDescriber as IProductVariableDescriber).Mode;

        public string ErpCode => _ErpCode;
        /// <summary>
        /// Writes the code only when the checked flag is set and the value differs, with the item
        /// handler detached during the notification so it cannot loop into a rebind.
        /// </summary>
        private async Task SetErpCode(string value)
        {
            if (ProductEditability.IsEnabledCalculatedPrice && _ErpCode != value)
            {
                _ProductItem.AsyncPropertyChanged = null;
                _ErpCode = value;
                await NotifyPropertyChanged(nameof(ErpCode));
                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }
        public string SerialNumber => _SerialNumber;
        public string Description => _Description;

        public double? Price => _Price;
        public double? Discount1 => _Discount1;
        public double? Discount2 => _Discount2;
        public double? Discount3 => _Discount3;
        public double? Discount4 => _Discount4;
        public double? Discount5 => _Discount5;
        /// <summary>
        /// Computed on every read from the five discounts, so every discount setter must also
        /// announce FullDiscount.
        /// </summary>
        public string FullDiscount => ProductBusinessUtility.GetFullDiscount(_Discount1, _Discount2, _Discount3, _Discount4, _Discount5);
        public double? Quantity => _Quantity;
        public string UnitOfMeasure => _UnitOfMeasure;
        public double? CalculatedPrice => _CalculatedPrice;
        /// <summary>
        /// Written only by UpdateCalculatedValue. Throws when CalculatedPrice is configured as
        /// editable, because this value is always derived here and a user edit would be
        /// overwritten; an unchanged value raises no notification.
        /// </summary>
        private async Task SetCalculatedPrice(double? value)
        {
            if (ProductEditability.IsEnabledCalculatedPrice)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_CalculatedPrice != value)
            {
                _ProductItem.AsyncPropertyChanged = null;
                _CalculatedPrice = value;
                await NotifyPropertyChanged(nameof(CalculatedPrice));
                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }

        public double? SubTotal => _SubTotal;
        /// <summary>
        /// Same rule as SetCalculatedPrice for the subtotal: throws when the subtotal is configured
        /// as editable and is a no-op when the value is unchanged.
        /// </summary>
        private async Task SetSubTotal(double? value)
        {
            if (ProductEditability.IsEnabledSubtotal)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_SubTotal != value)
            {
                _ProductItem.AsyncPropertyChanged = null;
                _SubTotal = value;
                await NotifyPropertyChanged(nameof(SubTotal));
                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }
        public double? FinalDiscount => _FinalDiscount;
        public double? Vat => _Vat;
        public double? Total => _Total;
        /// <summary>
        /// Same rule for the total: throws when the total is editable, otherwise updates and
        /// announces it only on change.
        /// </summary>
        private async Task SetTotal(double? value)
        {
            if (ProductEditability.IsEnabledTotal)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Total != value)
            {
                _ProductItem.AsyncPropertyChanged = null;
                _Total = value;
                await NotifyPropertyChanged(nameof(Total));
                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }

        public IProductDataVisibility ProductVisibility => _ProductDataVisibility;

        /// <summary>
        /// The three flags below are read straight from the describer on each access; they are not
        /// cached.
        /// </summary>
        public bool IsAdditionalDataVisible => (_ProductItem.VariableDescriber as IProductVariableDescriber).AdditionalDataVisible;
        
        public bool IsCategoriesVisible => (_ProductItem.VariableDescriber as IProductVariableDescriber).CategoriesVisible;

        public bool IsDocumentsVisible => (_ProductItem.VariableDescriber as IProductVariableDescriber).DocumentsVisible;

        /// <summary>
        /// Details are never shown by this view model.
        /// </summary>
        public bool IsDetailsVisible => false;

        /// <summary>
        /// True when the agenda holds a fixed value for this product, which Validate then requires
        /// the product to differ from.
        /// </summary>
        public bool IsFixedPlanning => _AgendaProductItem.IsFixedValue;

        public IFilterData FilterData => _FilterData;

        /// <summary>
        /// Returns the item's Clone() result rather than the held item, so callers do not get the
        /// instance this view model writes to.
        /// </summary>
        public override IItem GetCurrentItem()
        {
            return _ProductItem.Clone();
        }

        /// <summary>
        /// Checks in a fixed order and returns the first failure: a disabled view model is always
        /// valid; otherwise a missing product, then a missing mandatory value, then a clash with
        /// the fixed agenda value produce errors.
        /// </summary>
        public override IViewModelValidationInfo Validate()
        {
            if (IsEnabled)
            {
                // The missing-product rule applies only when the product is entered by hand,
                // either in manual-only mode or in mixed mode with no registry revision selected.
                if (Mode == ProductModes.OnlyFromInput || (Mode == ProductModes.Both && CurrentUiProductRevision == null))
                {
                    // A product counts as unidentified when there is no revision and serial
                    // number, description and ERP code are all null or empty.
                    if (CurrentUiProductRevision == null && string.IsNullOrEmpty(SerialNumber) && string.IsNullOrEmpty(Description) && string.IsNullOrEmpty(ErpCode))
                    {
                        // Detail values alone do not make a product: if any detail that is both
                        // visible and editable holds a value while the product is unidentified,
                        // the entry is rejected. For example a price of 10 with no description,
                        // serial or code fails here, but the same price with a hidden price field
                        // passes.
                        if ((Price != null && ProductVisibility.IsVisiblePrice && ProductEditability.IsEnabledPrice)
                            || (Discount1 != null && ProductVisibility.IsVisibleDiscount1 && ProductEditability.IsEnabledDiscount1)
                            || (Discount2 != null && ProductVisibility.IsVisibleDiscount2 && ProductEditability.IsEnabledDiscount2)
                            || (Discount3 != null && ProductVisibility.IsVisibleDiscount3 && ProductEditability.IsEnabledDiscount3)
                            || (Discount4 != null && ProductVisibility.IsVisibleDiscount4 && ProductEditability.IsEnabledDiscount4)
                            || (Discount5 != null && ProductVisibility.IsVisibleDiscount5 && ProductEditability.IsEnabledDiscount5)
                            || (Quantity != null && ProductVisibility.IsVisibleQuantity && ProductEditability.IsEnabledQuantity)
                            || (!string.IsNullOrEmpty(UnitOfMeasure) && ProductVisibility.IsVisibleUnitOfMeasure && ProductEditability.IsEnabledUnitOfMeasure)
                            || (FinalDiscount != null && ProductVisibility.IsVisibleFinalDiscount && ProductEditability.IsEnabledFinalDiscount)
                            || (Vat != null && ProductVisibility.IsVisibleVat && ProductEditability.IsEnabledVat))
                        {
                            // The message uses the label when present and falls back to the
                            // variable name.
                            return new ViewModelNotValidValidationInfo(_ProductItem.VariableDescriber.Name, _ProductItem.VariableDescriber.Label, _ProductItem.VariableDescriber.IdVariable,
                                _ProductItem.VariableDescriber.IdStep, _ProductItem.VariableDescriber.IdModelRevision,
                                new ViewModelValidationError(ValidationMessages.Missing_Product,
                                    string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.Missing_Product], _ProductItem.VariableDescriber.Label ?? _ProductItem.VariableDescriber.Name)));
                        }
                    }
                }
                
                // The stored item value is compared with a freshly built empty ProductItemValue,
                // so a mandatory product fails when nothing has been written to the item.
                if (IsMandatory && _ProductItem.Value.Equals(new ProductItemValue()))
                {
                    return new ViewModelNotValidValidationInfo(_ProductItem.VariableDescriber.Name, _ProductItem.VariableDescriber.Label, _ProductItem.VariableDescriber.IdVariable,
                        _ProductItem.VariableDescriber.IdStep, _ProductItem.VariableDescriber.IdModelRevision,
                        new ViewModelValidationError(ValidationMessages.IsMandatory,
                            string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory], _ProductItem.VariableDescriber.Label ?? _ProductItem.VariableDescriber.Name)));
                }
                // With a fixed agenda value, a product value equal to the agenda's value is
                // reported as MustHaveProgrammedValue.
                if (_AgendaProductItem.IsFixedValue && _AgendaProductItem.Value.Equals(_ProductItem.Value))
                {
                    return new ViewModelNotValidValidationInfo(_ProductItem.VariableDescriber.Name, _ProductItem.VariableDescriber.Label, _ProductItem.VariableDescriber.IdVariable,
                        _ProductItem.VariableDescriber.IdStep, _ProductItem.VariableDescriber.IdModelRevision,
                        new ViewModelValidationError(ValidationMessages.MustHaveProgrammedValue,
                            string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.MustHaveProgrammedValue], _ProductItem.VariableDescriber.Label ?? _ProductItem.VariableDescriber.Name)));
                }
            }
            // Reached when the view model is disabled or every check above passed.
            return new ViewModelValidValidationInfo(_ProductItem.VariableDescriber.Name, _ProductItem.VariableDescriber.Label,
                _ProductItem.VariableDescriber.IdVariable, _ProductItem.VariableDescriber.IdStep, _ProductItem.VariableDescriber.IdModelRevision);
        }

        /// <summary>
        /// Awaits the async property-changed handler, so callers continue only after subscribers
        /// have reacted; it does nothing when no handler is attached.
        /// </summary>
        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Copies a registry revision into the fields, recomputes the derived amounts, announces
        /// every field and writes the resulting value back into the item.
        /// </summary>
        private async Task BindProductRevisionToFields(IProductRevision productRevision)
        {
            _ErpCode = productRevision.CdErpCode;
            _Description = productRevision.DsDescription;
            _SerialNumber = productRevision.CdBarcode;
            // The revision stores a missing number as double.MinValue; each such value is turned
            // into null here so the UI shows an empty field.
            _Price = productRevision.FlPrice == double.MinValue ? null : new double?(productRevision.FlPrice);
            _Discount1 = productRevision.FlDiscount1 == double.MinValue ? null : new double?(productRevision.FlDiscount1);
            _Discount2 = productRevision.FlDiscount2 == double.MinValue ? null : new double?(productRevision.FlDiscount2);
            _Discount3 = productRevision.FlDiscount3 == double.MinValue ? null : new double?(productRevision.FlDiscount3);
            _Discount4 = productRevision.FlDiscount4 == double.MinValue ? null : new double?(productRevision.FlDiscount4);
            _Discount5 = productRevision.FlDiscount5 == double.MinValue ? null : new double?(productRevision.FlDiscount5);
            _Quantity = productRevision.FlQty == double.MinValue ? null : new double?(productRevision.FlQty);
            _Vat = productRevision.FlVat == double.MinValue ? null : new double?(productRevision.FlVat);
            _UnitOfMeasure = productRevision.TxUm;

            // Recomputation happens before any notification so listeners see totals already
            // matching the new inputs.
            await UpdateCalculatedValue();

            await NotifyPropertyChanged(nameof(SerialNumber));
            await NotifyPropertyChanged(nameof(Description));
            await NotifyPropertyChanged(nameof(ErpCode));
            await NotifyPropertyChanged(nameof(Price));
            await NotifyPropertyChanged(nameof(Discount1));
            await NotifyPropertyChanged(nameof(Discount2));
            await NotifyPropertyChanged(nameof(Discount3));
            await NotifyPropertyChanged(nameof(Discount4));
            await NotifyPropertyChanged(nameof(Discount5));
            await NotifyPropertyChanged(nameof(Quantity));
            await NotifyPropertyChanged(nameof(UnitOfMeasure));
            await NotifyPropertyChanged(nameof(CalculatedPrice));
            await NotifyPropertyChanged(nameof(SubTotal));
            await NotifyPropertyChanged(nameof(Total));
            await NotifyPropertyChanged(nameof(Vat));
            await NotifyPropertyChanged(nameof(FinalDiscount));
            await NotifyPropertyChanged(nameof(FullDiscount));
            await NotifyPropertyChanged(nameof(CurrentUiProductRevision));
            // The write-back uses the wrapper's revision, not the argument; both are the same
            // object when called from SetUiProductRevision.
            await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
        }

        /// <summary>
        /// Rebuilds the fields from the item's current value and the registry revision it refers
        /// to, then recomputes totals and writes the value back into the item.
        /// </summary>
        private async Task BindProductValueToFields()
        {
            // Always assigns a wrapper, even when no registry product is stored, so
            // _CurrentProductRevision is non-null after this call.
            _CurrentProductRevision = await UtilityProductRepository.Create(_ProductItem.Value?.RegistryProductValue?.ProductRevision, _ProductRevisionRepository);

            // For each shared field the manually entered ProductValue wins and the registry value
            // is the fallback; for example a manual description replaces the registry description,
            // while a missing manual price falls back to the registry price.
            _SerialNumber = _ProductItem.Value.ProductValue?.Barcode ?? _ProductItem.Value.RegistryProductValue?.Barcode;
            _Description = _ProductItem.Value.ProductValue?.Description ?? _ProductItem.Value.RegistryProductValue?.Description;
            // The ERP code exists only on registry products, so it is empty for a manual product.
            _ErpCode = _ProductItem.Value.RegistryProductValue?.Code;
            _Price = _ProductItem.Value.ProductValue?.Price ?? _ProductItem.Value.RegistryProductValue?.Price;
            _Discount1 = _ProductItem.Value.ProductValue?.Discount1 ?? _ProductItem.Value.RegistryProductValue?.Discount1;
            _Discount2 = _ProductItem.Value.ProductValue?.Discount2 ?? _ProductItem.Value.RegistryProductValue?.Discount2;
            _Discount3 = _ProductItem.Value.ProductValue?.Discount3 ?? _ProductItem.Value.RegistryProductValue?.Discount3;
            _Discount4 = _ProductItem.Value.ProductValue?.Discount4 ?? _ProductItem.Value.RegistryProductValue?.Discount4;
            _Discount5 = _ProductItem.Value.ProductValue?.Discount5 ?? _ProductItem.Value.RegistryProductValue?.Discount5;
            _Quantity = _ProductItem.Value.ProductValue?.Quantity ?? _ProductItem.Value.RegistryProductValue?.Quantity;
            _UnitOfMeasure = _ProductItem.Value.ProductValue?.UnitOfMeasure ?? _ProductItem.Value.RegistryProductValue?.UnitOfMeasure;

            // These derived and final values are loaded only from manual data; the derived three
            // are then replaced by UpdateCalculatedValue.
            _CalculatedPrice = _ProductItem.Value.ProductValue?.PriceCalculated;
            _SubTotal = _ProductItem.Value.ProductValue?.SubTotal;
            _Total = _ProductItem.Value.ProductValue?.Total;
            _Vat = _ProductItem.Value.ProductValue?.Vat ?? _ProductItem.Value.RegistryProductValue?.Vat;
            _FinalDiscount = _ProductItem.Value.ProductValue?.FinalDiscount;

            // Loaded totals are not trusted: they are recomputed from the inputs, so totals stored
            // in the item are overwritten if they no longer match.
            await UpdateCalculatedValue();

            await NotifyPropertyChanged(nameof(SerialNumber));
            await NotifyPropertyChanged(nameof(Description));
            await NotifyPropertyChanged(nameof(ErpCode));
            await NotifyPropertyChanged(nameof(Price));

            await NotifyPropertyChanged(nameof(Discount1));
            await NotifyPropertyChanged(nameof(Discount2));
            await NotifyPropertyChanged(nameof(Discount3));
            await NotifyPropertyChanged(nameof(Discount4));
            await NotifyPropertyChanged(nameof(Discount5));
            await NotifyPropertyChanged(nameof(Quantity));
            await NotifyPropertyChanged(nameof(UnitOfMeasure));

            await NotifyPropertyChanged(nameof(CalculatedPrice));
            await NotifyPropertyChanged(nameof(SubTotal));
            await NotifyPropertyChanged(nameof(Total));
            await NotifyPropertyChanged(nameof(Vat));
            await NotifyPropertyChanged(nameof(FinalDiscount));

            await NotifyPropertyChanged(nameof(FullDiscount));

            await NotifyPropertyChanged(nameof(CurrentUiProductRevision));
            // Writing back folds the recomputed totals into the item value, so the stored item
            // always matches the fields after a rebind.
            await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);

        }

        /// <summary>
        /// Resets the selection and every field to null, announces them all and writes an empty
        /// item value, since with no revision and no description or serial UpdateProductItemValue
        /// stores an empty ProductItemValue.
        /// </summary>
        private async Task CleanProductValues()
        {
            // The caller sets the field to null again afterwards; here it matters that it is
            // cleared before the write-back so the empty branch of UpdateProductItemValue is
            // chosen.
            _CurrentProductRevision = default;

            _SerialNumber = default;
            _Description = default;
            _ErpCode = default;
            _Price = default;
            _Discount1 = default;
            _Discount2 = default;
            _Discount3 = default;
            _Discount4 = default;
            _Discount5 = default;
            _Quantity = default;
            _UnitOfMeasure = default;

            _CalculatedPrice = default;
            _SubTotal = default;
            _Total = default;
            _Vat = default;
            _FinalDiscount = default;

            await NotifyPropertyChanged(nameof(SerialNumber));
            await NotifyPropertyChanged(nameof(Description));
            await NotifyPropertyChanged(nameof(ErpCode));
            await NotifyPropertyChanged(nameof(Price));

            await NotifyPropertyChanged(nameof(Discount1));
            await NotifyPropertyChanged(nameof(Discount2));
            await NotifyPropertyChanged(nameof(Discount3));
            await NotifyPropertyChanged(nameof(Discount4));
            await NotifyPropertyChanged(nameof(Discount5));
            await NotifyPropertyChanged(nameof(Quantity));
            await NotifyPropertyChanged(nameof(UnitOfMeasure));

            await NotifyPropertyChanged(nameof(CalculatedPrice));
            await NotifyPropertyChanged(nameof(SubTotal));
            await NotifyPropertyChanged(nameof(Total));
            await NotifyPropertyChanged(nameof(Vat));
            await NotifyPropertyChanged(nameof(FinalDiscount));

            await NotifyPropertyChanged(nameof(FullDiscount));

            await NotifyPropertyChanged(nameof(CurrentUiProductRevision));
            await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
        }

        /// <summary>
        /// Builds the visibility from the describer's configured parameters; it is called once,
        /// from the constructor.
        /// </summary>
        private void SetProductDataVisibility()
        {
            IProductVariableDescriber productVariableDescriber = _ProductItem.VariableDescriber as IProductVariableDescriber;
            // The second flag is fixed at true, so that field is shown no matter how the variable
            // is configured.
            _ProductDataVisibility = new ProductDataVisibility(
                productVariableDescriber.ProductParamsVisibility.IsVisibleDescription,
                true,
                productVariableDescriber.ProductParamsVisibility.IsVisibleSerialNumber,
                productVariableDescriber.ProductParamsVisibility.IsVisiblePrice,
                productVariableDescriber.ProductParamsVisibility.IsVisibleDiscount1,
                productVariableDescriber.ProductParamsVisibility.IsVisibleDiscount2,
                productVariableDescriber.ProductParamsVisibility.IsVisibleDiscount3,
                productVariableDescriber.ProductParamsVisibility.IsVisibleDiscount4,
                productVariableDescriber.ProductParamsVisibility.IsVisibleDiscount5,
                productVariableDescriber.ProductParamsVisibility.IsVisibleQuantity,
                productVariableDescriber.ProductParamsVisibility.IsVisibleUnitOfMeasure,
                productVariableDescriber.ProductParamsVisibility.IsVisibleFinalPrice,
                productVariableDescriber.ProductParamsVisibility.IsVisibleFinalDiscount,
                productVariableDescriber.ProductParamsVisibility.IsVisibleSubtotal,
                productVariableDescriber.ProductParamsVisibility.IsVisibleVat,
                productVariableDescriber.ProductParamsVisibility.IsVisibleTotal);
        }
        /// <summary>
        /// Derives which fields the user may edit from the configured mode and whether a registry
        /// product is selected, replaces the editability object and raises
        /// EditabilityConfigurationChanged.
        /// </summary>
        private void SetProductDataEditability(bool registryValueIsSelected)
        {
            IProductVariableDescriber productVariableDescriber = _ProductItem.VariableDescriber as IProductVariableDescriber;
            bool isEnabled = IsEnabled && !IsReadOnly;
            //Tipo di prodotto se "selezione automatica" è inserito in automatico
            ProductModes configuredMode = productVariableDescriber.Mode == ProductModes.Both
                ? registryValueIsSelected ? ProductModes.OnlyFromRegistry : ProductModes.OnlyFromInput
                : productVariableDescriber.Mode;
            //il prezzo può essere inserito se gli ho associato una detail editabile o se anzichè un prodotto di registro ne ho selezionata una specifica
            bool canEditDetail = (configuredMode != ProductModes.OnlyFromRegistry) || registryValueIsSelected;
            // Description and serial number are editable only outside registry-only mode, and
            // detail values only when canEditDetail holds. For example in registry-only mode with
            // nothing selected, canEditDetail is false and price, discounts, quantity, unit, final
            // discount and VAT are all locked; in mixed mode with no selection the mode resolves
            // to manual input and the configured flags apply unchanged. The positions given as a
            // literal false are never editable.
            _ProductDataEditability = new ProductDataEditability(
                configuredMode != ProductModes.OnlyFromRegistry && productVariableDescriber.ProductParamsEditability.IsEnabledDescription,
                false,
                configuredMode != ProductModes.OnlyFromRegistry && productVariableDescriber.ProductParamsEditability.IsEnabledSerialNumber,
                productVariableDescriber.ProductParamsEditability.IsEnabledPrice && canEditDetail,
                productVariableDescriber.ProductParamsEditability.IsEnabledDiscount1 && canEditDetail,
                productVariableDescriber.ProductParamsEditability.IsEnabledDiscount2 && canEditDetail,
                productVariableDescriber.ProductParamsEditability.IsEnabledDiscount3 && canEditDetail,
                productVariableDescriber.ProductParamsEditability.IsEnabledDiscount4 && canEditDetail,
                productVariableDescriber.ProductParamsEditability.IsEnabledDiscount5 && canEditDetail,
                productVariableDescriber.ProductParamsEditability.IsEnabledQuantity && canEditDetail,
                productVariableDescriber.ProductParamsEditability.IsEnabledUnitOfMeasure && canEditDetail,
                false,
                productVariableDescriber.ProductParamsEditability.IsEnabledFinalDiscount && canEditDetail,
                false,
                productVariableDescriber.ProductParamsEditability.IsEnabledVat && canEditDetail,
                false);
            EditabilityConfigurationChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Rebuilds the item value from the fields and stores it through SetValue; the revision
        /// argument is read only when a registry product is selected.
        /// </summary>
        private async Task UpdateProductItemValue(IProductRevision productRevision)
        {
            //nulla selezionato
            if (_CurrentProductRevision?.UiProductRevision.HasValue != true && string.IsNullOrEmpty(_Description) && string.IsNullOrEmpty(_SerialNumber))
            {
                // With no revision and no description or serial the item is emptied, even if price
                // or other details are filled in, which is the state Validate reports as a missing
                // product.
                await _ProductItem.SetValue(new ProductItemValue());
            }
            else if (_CurrentProductRevision?.UiProductRevision.HasValue == true)
            {
                // A selected revision guarantees a non-null productRevision here, because
                // UiProductRevision can only have a value when the wrapper holds a revision.
                // Registry numbers again map double.MinValue to null.
                IRegistryProductValue registryProductValue = new RegistryProductValue(
                    productRevision.CdErpCode,
                    productRevision.CdBarcode,
                    productRevision.DsDescription,
                    productRevision.UiProductRevision,
                    productRevision.UiProduct,
                    productRevision.FlPrice == double.MinValue ? null : new double?(productRevision.FlPrice),
                    productRevision.FlQty == double.MinValue ? null : new double?(productRevision.FlQty),
                    productRevision.FlDiscount1 == double.MinValue ? null : new double?(productRevision.FlDiscount1),
                    productRevision.FlDiscount2 == double.MinValue ? null : new double?(productRevision.FlDiscount2),
                    productRevision.FlDiscount3 == double.MinValue ? null : new double?(productRevision.FlDiscount3),
                    productRevision.FlDiscount4 == double.MinValue ? null : new double?(productRevision.FlDiscount4),
                    productRevision.FlDiscount5 == double.MinValue ? null : new double?(productRevision.FlDiscount5),
                    productRevision.TxUm,
                    productRevision.FlVat == double.MinValue ? null : new double?(productRevision.FlVat));
                // The edited fields travel next to the registry snapshot, so manual overrides are
                // stored alongside the original registry data.
                IProductValue productValue = new ProductValue(_SerialNumber, _Description, _Price, _Quantity, _Discount1, _Discount2, _Discount3, _Discount4, _Discount5, FullDiscount, _UnitOfMeasure, _Vat, _CalculatedPrice, _FinalDiscount, _SubTotal, _Total);
                await _ProductItem.SetValue(new ProductItemValue(registryProductValue, productValue));
            }
            else
            {
                // Manual product only: no revision is selected but a description or serial number
                // identifies it.
                IProductValue productValue = new ProductValue(_SerialNumber, _Description, _Price, _Quantity, _Discount1, _Discount2, _Discount3, _Discount4, _Discount5, FullDiscount, _UnitOfMeasure, _Vat, _CalculatedPrice, _FinalDiscount, _SubTotal, _Total);
                await _ProductItem.SetValue(new ProductItemValue(productValue));
            }
        }

        /// <summary>
        /// Chains the discounts, applies quantity, final discount and VAT, and stores the three
        /// derived amounts through their guarded setters, each of which notifies only if its value
        /// changed.
        /// </summary>
        private async Task UpdateCalculatedValue()
        {
            // Every missing input is treated as 0. For example a price of 100 with only Discount1
            // of 10 passes (100, 10) to the first discount step, then feeds that result through
            // the next four steps with 0.
            double Price = _Price ?? 0;
            double DiscountedPrice = ProductBusinessUtility.GetDiscountedPrice(Price, _Discount1 ?? 0);
            DiscountedPrice = ProductBusinessUtility.GetDiscountedPrice(DiscountedPrice, _Discount2 ?? 0);
            DiscountedPrice = ProductBusinessUtility.GetDiscountedPrice(DiscountedPrice, _Discount3 ?? 0);
            DiscountedPrice = ProductBusinessUtility.GetDiscountedPrice(DiscountedPrice, _Discount4 ?? 0);
            DiscountedPrice = ProductBusinessUtility.GetDiscountedPrice(DiscountedPrice, _Discount5 ?? 0);
            // A missing quantity passes 0 to GetCalculatedPrice, the discounted price after all
            // five steps being the other input.
            double CalculatedPrice = ProductBusinessUtility.GetCalculatedPrice(DiscountedPrice, _Quantity ?? 0);
            double Taxable = ProductBusinessUtility.GetTaxable(CalculatedPrice, _FinalDiscount ?? 0);
            double FinalPrice = ProductBusinessUtility.GetFinalPrice(Taxable, _Vat ?? 0);
            // The subtotal stored is the taxable amount after the final discount, and the total is
            // the amount after VAT.
            await SetCalculatedPrice(CalculatedPrice);
            await SetSubTotal(Taxable);
            await SetTotal(FinalPrice);
        }

        /// <summary>
        /// Reacts only to changes of the item's Value made from outside, since this view model
        /// detaches the handler around its own writes; it rebinds all fields and rebuilds
        /// editability.
        /// </summary>
        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_ProductItem.Value))
            {
                await BindProductValueToFields();
                // _CurrentProductRevision is non-null here because BindProductValueToFields always
                // assigns a wrapper.
                SetProductDataEditability(_CurrentProductRevision.UiProductRevision.HasValue);
            }
        }

        /// <summary>
        /// A change of the enabling state is forwarded as a change of IsEnabled so bound views
        /// refresh their enabled state.
        /// </summary>
        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_EnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// The manual setters below share one sequence: throw when the field is not editable, do
        /// nothing on an unchanged value, otherwise detach the item handler, update, write back,
        /// notify, optionally trigger recomputation, and reattach.
        /// </summary>
        public async Task SetSerialNumber(string serialNumber)
        {
            if (!ProductEditability.IsEnabledSerialNumber)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_SerialNumber != serialNumber)
            {
                // Detached first so the SetValue inside UpdateProductItemValue does not call
                // OnCurrentItemValueChange and overwrite the new value from the item.
                _ProductItem.AsyncPropertyChanged = null;

                _SerialNumber = serialNumber;
                // No recomputation is needed because the serial number plays no part in the
                // totals; clearing both serial and description with no revision empties the item.
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(SerialNumber));
                // Recomputation of dependent view models happens while the handler is still
                // detached, so their reactions cannot rebind this view model.
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                // Reattached last, after every write and notification triggered by this change.
                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }

        public async Task SetDescription(string description)
        {
            if (!ProductEditability.IsEnabledDescription)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Description != description)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _Description = description;
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Description));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }

        /// <summary>
        /// Price feeds the totals, so they are recomputed before the write-back and the item stores
        /// the new derived amounts together with the price.
        /// </summary>
        public async Task SetPrice(double? price)
        {
            if (!ProductEditability.IsEnabledPrice)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Price != price)
            {
                _ProductItem.AsyncPropertyChanged = null;
                _Price = price;
                // Derived amounts are notified by their own setters during recomputation, before
                // Price itself is announced.
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Price));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }

        /// <summary>
        /// Each discount setter recomputes the totals and, besides its own field, announces
        /// FullDiscount, which is derived from all five discounts.
        /// </summary>
        public async Task SetDiscount1(double? discount1)
        {
            if (!ProductEditability.IsEnabledDiscount1)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Discount1 != discount1)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _Discount1 = discount1;
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Discount1));
                // Without this notification the combined discount text would show the old value,
                // since FullDiscount has no backing field to change.
                await NotifyPropertyChanged(nameof(FullDiscount));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }
        public async Task SetDiscount2(double? discount2)
        {
            if (!ProductEditability.IsEnabledDiscount2)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Discount2 != discount2)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _Discount2 = discount2;
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Discount2));
                await NotifyPropertyChanged(nameof(FullDiscount));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }
        public async Task SetDiscount3(double? discount3)
        {
            if (!ProductEditability.IsEnabledDiscount3)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Discount3 != discount3)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _Discount3 = discount3;
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Discount3));
                await NotifyPropertyChanged(nameof(FullDiscount));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }
        public async Task SetDiscount4(double? discount4)
        {
            if (!ProductEditability.IsEnabledDiscount4)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Discount4 != discount4)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _Discount4 = discount4;
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Discount4));
                await NotifyPropertyChanged(nameof(FullDiscount));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }
        public async Task SetDiscount5(double? discount5)
        {
            if (!ProductEditability.IsEnabledDiscount5)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Discount5 != discount5)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _Discount5 = discount5;
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Discount5));
                await NotifyPropertyChanged(nameof(FullDiscount));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }

        /// <summary>
        /// Quantity multiplies into the calculated price, so totals are recomputed before writing
        /// back.
        /// </summary>
        public async Task SetQuantity(double? quantity)
        {
            if (!ProductEditability.IsEnabledQuantity)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Quantity != quantity)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _Quantity = quantity;
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Quantity));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }
        /// <summary>
        /// The unit of measure takes no part in the totals, so this setter only writes back and
        /// notifies.
        /// </summary>
        public async Task SetUnitOfMeasure(string unitOfMeasure)
        {
            if (!ProductEditability.IsEnabledUnitOfMeasure)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_UnitOfMeasure != unitOfMeasure)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _UnitOfMeasure = unitOfMeasure;
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(UnitOfMeasure));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }

        /// <summary>
        /// The final discount is applied after the quantity step, so changing it alters subtotal
        /// and total but not the calculated price.
        /// </summary>
        public async Task SetFinalDiscount(double? finalDiscount)
        {
            if (!ProductEditability.IsEnabledFinalDiscount)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_FinalDiscount != finalDiscount)
            {
                _ProductItem.AsyncPropertyChanged = null;

                _FinalDiscount = finalDiscount;
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(FinalDiscount));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }
        /// <summary>
        /// VAT is the last step of the chain and changes only the total.
        /// </summary>
        public async Task SetVat(double? vat)
        {
            if (!ProductEditability.IsEnabledVat)
            {
                throw new Exception("Errore gestione abilitazione");
            }
            if (_Vat != vat)
            {
                _ProductItem.AsyncPropertyChanged = null;
                _Vat = vat;
                await UpdateCalculatedValue();
                await UpdateProductItemValue(_CurrentProductRevision?.ProductRevision);
                await NotifyPropertyChanged(nameof(Vat));
                if ((_ProductItem.VariableDescriber as IProductVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

                _ProductItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            }
        }

        /// <summary>
        /// Has no work to do for a product step and returns an already completed task.
        /// </summary>
        public override Task NextCommandAsync()
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Rebuilds the filter data around the new container with the describer's category filter;
        /// a null container is rejected.
        /// </summary>
        public void SetDataContainer(DataContainer dataContainer)
        {
            Condition.Requires(dataContainer).IsNotNull();

            _FilterData = new FilterData((_ProductItem.VariableDescriber as IProductVariableDescriber).CategoryFilter, dataContainer);
        }

        /// <summary>
        /// Pairs a requested revision id with the revision loaded for it, so callers can use one
        /// object whether or not a revision is selected.
        /// </summary>
        private class UtilityProductRepository
        {
            private readonly IProductRevision _ProductRevision;
            private UtilityProductRepository(IProductRevision productRevision)
            {
                _ProductRevision = productRevision;
            }

            /// <summary>
            /// A null id gives a wrapper holding no revision, whose UiProductRevision is then null.
            /// </summary>
            public static async Task<UtilityProductRepository> Create(Guid? productUiRevision, IProductRevisionRepository productRevisionRepository)
            {
                if (productUiRevision.HasValue)
                {
                    // The repository call runs on a thread-pool thread through Task.Run, so the
                    // awaiting caller is not blocked while the revision is fetched.
                    return new UtilityProductRepository(await Task.Run(() => productRevisionRepository.GetProductRevision(productUiRevision.Value)));
                }

                return new UtilityProductRepository(null);
            }

            public IProductRevision ProductRevision => _ProductRevision;
            /// <summary>
            /// Read from the loaded revision, not from the requested id.
            /// </summary>
            public Guid? UiProductRevision => _ProductRevision?.UiProductRevision;
        }
    }
}
