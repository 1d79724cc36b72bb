/*
 * Describes a customer-selection variable of a workflow model. The constructor passes the common
 * identity, label, order and visibility condition to VariableDescriber and keeps the display
 * flags, category filter and three formulas, which are exposed read-only through
 * ICustomerVariableDescriber. GetItemBuilder and GetAgendaItemBuilder each return a new builder
 * made from this describer and the same repository instance, so form and agenda rendering read
 * identical settings. GetEmptyDataContainerVariable builds a fresh container named after the
 * variable, converts the input and value types with GetValvaRexValue, and sets every customer key
 * to null. All fields are readonly and set once, so the builder methods can be called in any order
 * and any number of times.
 */
using System;
using ValvaRex.Enums.Formula;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.DocumentModel;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers{
  /// <summary>
  /// Describes a customer picker; both builders share the same entity revision repository.
  /// </summary>
  internal class CustomerVariableDescriber : VariableDescriber, ICustomerVariableDescriber {
    #region Implementazione delle proprietà dell'interfaccia ICustomerVariableDescriber

    /// <summary>
    /// Fields are stored as given, with no defaults, so a null filter or formula stays null and
    /// reaches the properties and builders unchanged.
    /// </summary>
    private readonly GuiModeValues                  _GuiMode                   ;
    private readonly Boolean                        _IsRecomputingEnabler      ;
    private readonly Boolean                        _AdditionalDataVisible     ;
    private readonly Boolean                        _DocumentsVisible          ;
    private readonly Boolean                        _DetailsVisible            ;
    private readonly Boolean                        _CategoriesVisible         ;
    private readonly CategoryFilterGroup            _CategoryFilter            ;
    private readonly FormulaDefinition              _DefaultValueFormula       ;
    /// <summary>
    /// This field backs AutoCompileUserListSelectorFormula, a different name from both the field
    /// and its constructor argument.
    /// </summary>
    private readonly FormulaDefinition              _UserListSelectorFormula   ;
    /// <summary>
    /// Held only to hand to the form and agenda builders; the describer itself never queries it.
    /// </summary>
    private readonly IEntityRevisionRepository      _EntityRevisionRepository  ;
    /// <summary>
    /// The filter formula is the last constructor argument and comes after the repository. It has
    /// the same type as the selector formula, so swapping the two still compiles.
    /// </summary>
    private readonly FormulaDefinition              _UserListFilterFormula     ;

    /// <summary>
    /// Each property is a plain read of its field and returns the same value on every call, null
    /// included.
    /// </summary>
    public Boolean                  AdditionalDataVisible        => _AdditionalDataVisible   ;
    public Boolean                  CategoriesVisible            => _CategoriesVisible       ;
    public Boolean                  DetailsVisible               => _DetailsVisible          ;
    public Boolean                  DocumentsVisible             => _DocumentsVisible        ;
    public GuiModeValues            GuiMode                      => _GuiMode                 ;
    public Boolean                  IsRecomputingEnabler         => _IsRecomputingEnabler    ;
    public CategoryFilterGroup      CategoryFilter               => _CategoryFilter          ;
    public FormulaDefinition        DefaultValueFormula          => _DefaultValueFormula     ;
    /// <summary>
    /// The selector and filter formulas are exposed separately even though they share one type.
    /// </summary>
    public FormulaDefinition        AutoCompileUserListSelectorFormula  => _UserListSelectorFormula ;
    public FormulaDefinition        AutoCompileUserListFilterFormula    => _UserListFilterFormula   ;
    #endregion Implementazione delle proprietà dell'interfaccia ICustomerVariableDescriber
    
    /// <summary>
    /// Nothing is validated; four visibility flags follow guiMode and isRecomputingEnabler, and
    /// their argument order differs from the property order, so callers must match by position
    /// carefully.
    /// </summary>
    public CustomerVariableDescriber(
        long                                    idModelRevision,
        long                                    idStep,
        long                                    idVariable,
        ModelVariable.InputTypes                inputType,
        string                                  label,
        string                                  name,
        bool                                    mandatory,
        int                                     order,
        ModelVariable.ValueTypes                valueType,
        ModelVariable.VisibleCondition.ConditionFormula visibleCondition, 
        GuiModeValues                           guiMode,
        bool                                    isRecomputingEnabler,
        bool                                    documentsVisible,
        bool                                    additionalDataVisible,
        bool                                    categoriesVisible,
        bool                                    detailsVisible,
        CategoryFilterGroup                     categoryFilter,
        FormulaDefinition                       defaultValueFormula,
        FormulaDefinition                       userListSelectorFormulaForAutoCompile,
        IEntityRevisionRepository               entityRevisionRepository,
        FormulaDefinition                       userListFilterFormulaForAutoCompile)
      : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition){
      
      // Each assignment is independent, so their order has no effect.
      _GuiMode                    = guiMode;
      _IsRecomputingEnabler       = isRecomputingEnabler;

      // The four flags arrive in the order documents, additional data, categories, details, which
      // differs from the property order above.
      _DocumentsVisible           = documentsVisible;
      _AdditionalDataVisible      = additionalDataVisible;
      _CategoriesVisible          = categoriesVisible;
      _DetailsVisible             = detailsVisible;
      _CategoryFilter             = categoryFilter;
      _DefaultValueFormula        = defaultValueFormula;
      // Only the reference is kept; nothing here creates, checks or disposes the repository.
      _EntityRevisionRepository                 = entityRevisionRepository;
      _UserListSelectorFormula    = userListSelectorFormulaForAutoCompile;
      _UserListFilterFormula      = userListFilterFormulaForAutoCompile;

    }

    /// <summary>
    /// Unlike most describers here, the form builder also needs the entity repository.
    /// </summary>
    public override DocumentModel.IItemBuilder GetItemBuilder() {
      // Nothing is cached, so two calls return two builders that share the describer and the
      // repository.
      return new CustomerItemBuilder(this, _EntityRevisionRepository);
    }

    public override DocumentModel.IAgendaItemBuilder GetAgendaItemBuilder() {
      // The agenda builder gets the same two arguments as the form builder, so both resolve
      // customers through one repository instance.
      return new CustomerAgendaItemBuilder(this, _EntityRevisionRepository);
    }

    /// <summary>
    /// Seeds every customer field that CustomerItem fills (the CUSTOMER key set) as null, so a
    /// reference to any of them resolves to an empty value instead of a missing key. A
    /// field added to the picker must be added here too to be readable before selection.
    /// </summary>
    public override ValvaRex.Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {
      // The braces after Values form a nested initializer. They set keys through the indexer of
      // the collection the container already holds rather than assigning a new one, so they rely
      // on the container constructor creating Values.
      return new ValvaRex.Enums.Formula.Model.DataContainerVariable(this.Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()){
        Values = {
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.UiEntity] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.EntityRevision] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.IsPerson] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.DsBusinessName] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxFirstName] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxLastName] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxFullName] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.CdErpCode] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxPhone1] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxFax1] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxMobile1] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxWebSite] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxEMail] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxTaxCode] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxVatCode] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxAddress] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxZip] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxCity] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxProvince] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.TxCountry] = null
               
        }
      };
    }

  }
}
