/*
 * Describes a decimal text variable of a workflow model. The constructor sends the shared
 * arguments to VariableDescriber and keeps the scan flag, GUI mode, recomputing flag, and
 * default-value and format formulas in readonly fields that the interface properties return as
 * stored. GetItemBuilder and GetAgendaItemBuilder each build a new builder around this descriptor.
 * GetEmptyDataContainerVariable supplies a fresh container with only a null value key.
 */
using System;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.DocumentModel;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers {
  internal class DoubleTextVariableDescriber : VariableDescriber, IDoubleTextVariableDescriber {
    #region Campi privati
    /// <summary>
    /// _AllowScan is only stored and exposed; nothing in this class acts on it.
    /// </summary>
    private readonly Boolean              _AllowScan              ;
    private readonly GuiModeValues        _GuiMode                ;
    private readonly Boolean              _IsRecomputingEnabler   ;
    private readonly FormulaDefinition    _DefaultValueFormula    ;
    private readonly FormulaDefinition    _FormatFormula          ;
    #endregion Campi privati

    #region Implementazione delle proprietà dell'interfaccia IDoubleTextVariableDescriber
    public Boolean              AllowScan                    => _AllowScan                  ;
    public GuiModeValues        GuiMode                      => _GuiMode                ;
    public Boolean              IsRecomputingEnabler         => _IsRecomputingEnabler   ;

    public FormulaDefinition    DefaultValueFormula          => _DefaultValueFormula   ;
    public FormulaDefinition    FormatFormula                => _FormatFormula         ;
    #endregion Implementazione delle proprietà dell'interfaccia IDoubleTextVariableDescriber
    
    /// <summary>
    /// allowScan and isRecomputingEnabler are adjacent bools followed by guiMode. This differs from
    /// the check and date/time describers, where guiMode comes first, so positional calls must be
    /// matched against this signature. The formulas are stored without null checks.
    /// </summary>
    public DoubleTextVariableDescriber(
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
      bool                                    allowScan,
      bool                                    isRecomputingEnabler, 
      GuiModeValues                    guiMode,
      FormulaDefinition              defaultValueFormula,
      FormulaDefinition              formatFormula)
      : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
      
      _AllowScan                  = allowScan                 ;
      _GuiMode                    = guiMode                   ;
      _IsRecomputingEnabler       = isRecomputingEnabler      ;
      _DefaultValueFormula        = defaultValueFormula       ;
      _FormatFormula              = formatFormula             ;
    }

    public override DocumentModel.IItemBuilder GetItemBuilder() {
      // Each call returns a separate builder instance bound to this descriptor.
      return new DoubleTextItemBuilder(this);
    }

    public override DocumentModel.IAgendaItemBuilder GetAgendaItemBuilder() {
      return new DoubleTextAgendaItemBuilder(this);
    }

    public override ValvaRex.Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {
      // Only the value key is seeded, with null. The key goes into the container's existing Values
      // collection because the initializer has no new, and each call yields its own container.
      return new ValvaRex.Enums.Formula.Model.DataContainerVariable(this.Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()){
        Values = {
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Value  ] = null,
          
        }
      };

    }

  }
}
