/*
 * Describes one category-list variable of a workflow model. The constructor passes the shared
 * identity and display arguments to VariableDescriber and keeps the list-specific settings in
 * readonly fields, which the interface properties return unchanged. The descriptor then works as a
 * factory: GetItemBuilder and GetAgendaItemBuilder each create a new builder that receives this
 * instance. The agenda builder also gets the category repository and center id held here.
 * GetEmptyDataContainerVariable produces the blank data container for the variable. All state is
 * set once in the constructor and never changes afterwards.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.DocumentModel;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers {
  internal class CategoryListVariableDescriber : VariableDescriber, ICategoryListVariableDescriber{
    #region Private Properties

    /// <summary>
    /// These readonly fields fix the descriptor's settings for its whole lifetime. Reference values
    /// such as the formulas, the filter group and the repository are stored as they arrive, with no
    /// null check.
    /// </summary>
    private readonly Boolean              _IsRecomputingEnabler   ;
    private readonly bool                 _DocumentsVisible;
    private readonly bool                 _AdditionalDataVisible;
    private readonly GuiModeValues        _GuiMode;
    private readonly CategoryFilterGroup  _CategoryFilter;
    private readonly FormulaDefinition    _DefaultValueFormula;
    private readonly FormulaDefinition    _UserListSelectorFormula;
    private readonly string               _Classification;
    /// <summary>
    /// _CategoryRepository and _IdCenter are only handed on to the agenda item builder; no property
    /// exposes them to other callers.
    /// </summary>
    private readonly ICategoryRepository  _CategoryRepository;
    private readonly long                 _IdCenter;
    private readonly FormulaDefinition    _UserListFilterFormula;


    #endregion Private Properties

    #region ICategoryListVariableDescriber Properties
    public GuiModeValues              GuiMode                     => _GuiMode;
    public Boolean                    IsRecomputingEnabler        => _IsRecomputingEnabler;

    public Boolean                    DocumentsVisible            => _DocumentsVisible;
    public Boolean                    AdditionalDataVisible       => _AdditionalDataVisible;
    public CategoryFilterGroup        CategoryFilter              => _CategoryFilter;
    public FormulaDefinition          DefaultValueFormula         => _DefaultValueFormula;
    /// <summary>
    /// The constructor arguments that end in ForAutoCompile are stored in _UserListSelectorFormula
    /// and _UserListFilterFormula and come back out here under the AutoCompile names.
    /// </summary>
    public FormulaDefinition          AutoCompileUserListSelectorFormula => _UserListSelectorFormula;
    public string                     Classification              => _Classification;
    public FormulaDefinition          AutoCompileUserListFilterFormula => _UserListFilterFormula;
    #endregion ICategoryListVariableDescriber Properties

    /// <summary>
    /// Arguments are positional and several neighbours share a type: documentsVisible and
    /// additionalDataVisible are adjacent bools, and the three formulas are all FormulaDefinition.
    /// A caller that swaps two of them still compiles but silently mixes up the settings.
    /// </summary>
    public CategoryListVariableDescriber(
      long                              idModelRevision,
      long                              idStep,
      long                              idVariable,
      ModelVariable.InputTypes          inputType,
      string                            label,
      string                            name,
      bool                              mandatory,
      int                               order,
      ModelVariable.ValueTypes          valueType,
      ModelVariable.VisibleCondition.ConditionFormula visibleCondition,
      string                            classification, 
      bool                              isRecomputingEnabler,
      GuiModeValues                     guiMode,
      bool                              documentsVisible,
      bool                              additionalDataVisible,
      CategoryFilterGroup               categoryFilter,
      FormulaDefinition                 defaultValueFormula,
      FormulaDefinition                 userListSelectorFormulaForAutoCompile,
      ICategoryRepository               categoryRepository, 
      long                              idCenter,
      FormulaDefinition                 userListFilterFormulaForAutoCompile)
      : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition){

      _GuiMode                    = guiMode                     ;
      _IsRecomputingEnabler       = isRecomputingEnabler        ;

      _DocumentsVisible           = documentsVisible            ;
      _AdditionalDataVisible      = additionalDataVisible       ;
      _CategoryFilter             = categoryFilter              ;
      _DefaultValueFormula        = defaultValueFormula         ;
      _Classification             = classification              ;
      _CategoryRepository         = categoryRepository          ;
      _IdCenter                   = idCenter                    ;
      _UserListSelectorFormula    = userListSelectorFormulaForAutoCompile;
      _UserListFilterFormula      = userListFilterFormulaForAutoCompile;

    }

    public override DocumentModel.IItemBuilder GetItemBuilder() {
      // Each call creates a fresh builder bound to this descriptor, so the descriptor itself keeps
      // no builder state between calls.
      return new CategoryListItemBuilder(this);
    }

    public override DocumentModel.IAgendaItemBuilder GetAgendaItemBuilder() {
      // Unlike GetItemBuilder, this call also passes the repository and center id captured at
      // construction, so the agenda builder works with those same collaborators.
      return new CategoryListAgendaItemBuilder(this, _CategoryRepository, _IdCenter);
    }

    /// <summary>
    /// Builds a fresh container on each call with the value, description and classification keys
    /// present but null (value, description and classification), so formulas see the keys before any input exists.
    /// </summary>
    public override ValvaRex.Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {
      // Values is filled through a nested initializer with no new, so the keys are written into
      // the collection that the container's constructor already created rather than a replacement.
      // Each call builds a separate container, so one caller can fill it without touching
      // another's.
      return new ValvaRex.Enums.Formula.Model.DataContainerVariable(this.Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()){
        Values = {
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Value                                       ] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Dsc                                         ] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Classification                              ] = null,
          
        }
      };
    }

  }
}
