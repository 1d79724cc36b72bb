/*
 * Describes a product variable. The base describer keeps the shared identity, display and
 * visibility arguments, and this class keeps the product-specific settings as readonly fields that
 * are only read back through properties. GetItemBuilder and GetAgendaItemBuilder each create a new
 * builder holding this describer and the product revision repository.
 * GetEmptyDataContainerVariable returns a container in which a fixed set of product keys is
 * already present with null values.
 */
using System;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.Params;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.DocumentModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using CategoryFilter = ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace ValvaRex.Workflow.Describers {
    /// <summary>
    /// Describes a product field. It adds the usage mode, parameter visibility and editability,
    /// category filter, formulas, and the product revision repository shared by both builders.
    /// </summary>
    internal class ProductVariableDescriber : VariableDescriber, IProductVariableDescriber {

        /// <summary>
        /// Like the other flags and settings below, this is only stored and returned by its
        /// property; nothing in this class branches on it.
        /// </summary>
        private readonly Boolean  _IsRecomputingEnabler;
        private readonly GuiModeValues _GuiMode;
        private readonly Boolean _AdditionalDataVisible;
        private readonly Boolean _DocumentsVisible;
        private readonly Boolean _CategoriesVisible;
        /// <summary>
        /// The value is exposed through the Mode property, not a property named UsageMode.
        /// </summary>
        private readonly Enums.Model.ProductModes _UsageMode;
        /// <summary>
        /// Visibility and editability of product parameters are kept as two separate values and
        /// passed on unchanged, so this class does not combine them.
        /// </summary>
        private readonly ProductParamsVisibility _ProductParamsVisibility;
        private readonly ProductParamsEditability _ProductParamsEditability;
        private readonly CategoryFilter.CategoryFilterGroup _CategoryFilter;
        private readonly FormulaDefinition _DefaultValueFormula;
        /// <summary>
        /// This field and _UserListFilterFormula come from the constructor parameters ending in
        /// ForAutoCompile and are exposed as the AutoCompileUserList… properties, so the field,
        /// parameter and property names all differ.
        /// </summary>
        private readonly FormulaDefinition _UserListSelectorFormula;
        /// <summary>
        /// Kept only to hand to the two builders; the describer itself never queries it, and no
        /// null check is made here.
        /// </summary>
        private readonly IProductRevisionRepository _ProductRevisionRepository;
        private readonly FormulaDefinition _UserListFilterFormula;

        /// <summary>
        /// There are 23 arguments: the first ten go to the base describer in the same order.
        /// Several neighbours share a type (the Booleans documentsVisible, additionalDataVisible
        /// and categoriesVisible, and the FormulaDefinition arguments), so swapping two of them
        /// still compiles but mixes up the values.
        /// </summary>
        public ProductVariableDescriber(
            System.Int64 idModelRevision, 
            System.Int64 idStep, 
            System.Int64 idVariable, 
            InputTypes inputType, 
            String label, 
            String name, 
            Boolean mandatory, 
            Int32 order, 
            ValueTypes valueType, 
            VisibleCondition.ConditionFormula visibleCondition,
            Enums.Model.ProductModes usageMode,
            ProductParamsVisibility productParamsVisibility,
            ProductParamsEditability productParamsEditability,
            Boolean isRecomputingEnabler,
            GuiModeValues guiMode,
            Boolean documentsVisible,
            Boolean additionalDataVisible,
            Boolean categoriesVisible,
            CategoryFilter.CategoryFilterGroup categoryFilter,
            FormulaDefinition defaultValueFormula,
            FormulaDefinition userListSelectorFormulaForAutoCompile, 
            IProductRevisionRepository productRevisionRepository, 
            FormulaDefinition userListFilterFormulaForAutoCompile) :
            base(idModelRevision,idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
            // Assignments do not follow the parameter order, but each field is set exactly once,
            // so their order has no effect.
            _GuiMode = guiMode;
            _IsRecomputingEnabler = isRecomputingEnabler;
            _DocumentsVisible = documentsVisible;
            _AdditionalDataVisible = additionalDataVisible;
            _CategoriesVisible = categoriesVisible;
            _UsageMode = usageMode;
            _ProductParamsEditability = productParamsEditability;
            _ProductParamsVisibility = productParamsVisibility;
            _CategoryFilter = categoryFilter;
            _DefaultValueFormula = defaultValueFormula;
            _ProductRevisionRepository = productRevisionRepository;
            _UserListSelectorFormula = userListSelectorFormulaForAutoCompile;
            _UserListFilterFormula = userListFilterFormulaForAutoCompile;
        }

        public GuiModeValues GuiMode {
            get {
                return _GuiMode;
            }
        }

        public Boolean IsRecomputingEnabler {
            get {
                return _IsRecomputingEnabler;
            }
        }

        public Boolean DocumentsVisible {
            get {
                return _DocumentsVisible;
            }
        }

        public Boolean AdditionalDataVisible {
            get {
                return _AdditionalDataVisible;
            }
        }

        public Boolean CategoriesVisible {
            get {
                return _CategoriesVisible;
            }
        }

        public Enums.Model.ProductModes Mode {
            get {
                return _UsageMode;
            }
        }

        public ProductParamsVisibility ProductParamsVisibility {
            get {
                return _ProductParamsVisibility;
            }
        }

        public ProductParamsEditability ProductParamsEditability {
            get {
                return _ProductParamsEditability;
            }
        }

        public CategoryFilter.CategoryFilterGroup CategoryFilter {
            get {
                return _CategoryFilter;
            }
        }

        public FormulaDefinition DefaultValueFormula {
            get {
                return _DefaultValueFormula;
            }
        }

        public FormulaDefinition AutoCompileUserListSelectorFormula {
            get {
                return _UserListSelectorFormula;
            }
        }

        public FormulaDefinition AutoCompileUserListFilterFormula {
            get {
                return _UserListFilterFormula;
            }
        }

        /// <summary>
        /// Both builders receive the same repository instance, so form and agenda items resolve
        /// product revisions from one source.
        /// </summary>
        public override IItemBuilder GetItemBuilder() {
            return new ProductItemBuilder(this, _ProductRevisionRepository);
        }

        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            return new ProductAgendaItemBuilder(this, _ProductRevisionRepository);
        }

        /// <summary>
        /// It presets the thirty keys that ProductItem fills (the registry and the calculated
        /// parts of the PRODUCT key set), so every key exists with a null value before any product
        /// is chosen. A key added to the product data must also be added here, or the empty
        /// container will lack it. Assigning through the indexer means a
        /// duplicated key would silently keep only the last assignment.
        /// </summary>
        public override DataContainerVariable GetEmptyDataContainerVariable() {
            // Values is not replaced: the nested initializer calls the indexer on the collection
            // the constructor created, so Values must be non-null after construction or this
            // throws NullReferenceException. The keys fall into fourteen entries from UiProduct
            // through FlVat and sixteen from Barcode through Total. If the constructor adds no
            // entries of its own, Values.Count is 30 right after this call.
            return new DataContainerVariable(Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()) {
                Values = {
                            [KeyTypes.UiProduct] = null,
                            [KeyTypes.ProductRevision] = null,
                            [KeyTypes.CdErpCode] = null,
                            [KeyTypes.CdBarcode] = null,
                            [KeyTypes.DsDescription] = null,
                            [KeyTypes.FlPrice] = null,
                            [KeyTypes.FlDiscount1] = null,
                            [KeyTypes.FlDiscount2] = null,
                            [KeyTypes.FlDiscount3] = null,
                            [KeyTypes.FlDiscount4] = null,
                            [KeyTypes.FlDiscount5] = null,
                            [KeyTypes.FlQty] = null,
                            [KeyTypes.TxUm] = null,
                            [KeyTypes.FlVat] = null,
                            [KeyTypes.Barcode] = null,
                            [KeyTypes.Description] = null,
                            [KeyTypes.Price] = null,
                            [KeyTypes.FullDiscount] = null,
                            [KeyTypes.Discount1] = null,
                            [KeyTypes.Discount2] = null,
                            [KeyTypes.Discount3] = null,
                            [KeyTypes.Discount4] = null,
                            [KeyTypes.Discount5] = null,
                            [KeyTypes.Qty] = null,
                            [KeyTypes.Um] = null,
                            [KeyTypes.Vat] = null,
                            [KeyTypes.PriceCalculated] = null,
                            [KeyTypes.FinalDiscount] = null,
                            [KeyTypes.Subtotal] = null,
                            [KeyTypes.Total] = null
                }
            };
        }
    }
}
