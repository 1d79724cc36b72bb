/*
 * Describes a date/time variable of a workflow model. Shared arguments go to VariableDescriber,
 * while the GUI mode, recomputing flag, picker mode, and default-value and format formulas are
 * kept in readonly fields behind the interface properties. The builder methods each return a new
 * builder that receives this descriptor. GetEmptyDataContainerVariable returns a fresh container
 * with a single null value key.
 */
using System;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.DocumentModel;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers {
  internal class DateTimeVariableDescriber : VariableDescriber, IDateTimeVariableDescriber {
    #region Campi privati

    private readonly GuiModeValues             _GuiMode                     ;
    private readonly FormulaDefinition         _DefaultValueFormula         ;
    private readonly FormulaDefinition         _FormatFormula               ;
    /// <summary>
    /// _DateTimePickerMode is the one setting specific to this describer. It is stored and exposed
    /// unchanged and never interpreted here.
    /// </summary>
    private readonly DateTimePickerModeValues  _DateTimePickerMode          ;
    private readonly Boolean                   _IsRecomputingEnabler        ;
    #endregion Campi privati

    #region Implementazione delle proprietà dell'interfaccia IDateTimeVariableDescriber 
    public GuiModeValues             GuiMode                      => _GuiMode                  ;
    public Boolean                   IsRecomputingEnabler         => _IsRecomputingEnabler     ;
    public DateTimePickerModeValues  DateTimePickerMode           => _DateTimePickerMode       ;
    
    public FormulaDefinition         DefaultValueFormula          => _DefaultValueFormula      ;
    public FormulaDefinition         FormatFormula                => _FormatFormula            ;
    #endregion Implementazione delle proprietà dell'interfaccia IDateTimeVariableDescriber 

    /// <summary>
    /// The extra parameters run guiMode, isRecomputingEnabler, dateTimePickerMode, then the
    /// default-value and format formulas. Those last two share a type, so swapping them compiles
    /// but exchanges their roles. No argument is validated.
    /// </summary>
    public DateTimeVariableDescriber(
      long                                    idModelRevision,
      long                                    idStep,
      long                                    idVariable, 
      ModelVariable.InputTypes                inputType,
      string                                  label,
      string                                  name,
      bool                                    mandatory,
      int                                     order,
      ModelVariable.ValueTypes                valueType, 
      ModelVariable.VisibleCondition.ConditionFormula visibleCondition ,
      GuiModeValues                    guiMode,
      bool                                    isRecomputingEnabler, 
      DateTimePickerModeValues         dateTimePickerMode,
      FormulaDefinition              defaultValueFormula, 
      FormulaDefinition              formatFormula)
      : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {

      _GuiMode                    = guiMode               ;
      _IsRecomputingEnabler       = isRecomputingEnabler  ;
      _DateTimePickerMode         = dateTimePickerMode    ;
      _DefaultValueFormula        = defaultValueFormula   ;
      _FormatFormula              = formatFormula         ;
    }

    public override DocumentModel.IItemBuilder GetItemBuilder() {
      // A new item builder is created per call with this descriptor as its only input; the agenda
      // variant below follows the same pattern.
      return new DateTimeItemBuilder(this);
    }

    public override DocumentModel.IAgendaItemBuilder GetAgendaItemBuilder() {
      return new DateTimeAgendaItemBuilder(this);
    }

    public override ValvaRex.Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {
      // The nested initializer writes the value key into the Values collection the container
      // constructor made. The key is null until input arrives, so formulas can name it early.
      return new ValvaRex.Enums.Formula.Model.DataContainerVariable(this.Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()){
        Values = {
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Value  ] = null,
          
        }
      };
    }

  }
}
