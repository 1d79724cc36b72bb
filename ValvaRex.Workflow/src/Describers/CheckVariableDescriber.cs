/*
 * Describes a check variable of a workflow model. The constructor forwards the shared arguments to
 * VariableDescriber and stores the GUI mode, the recomputing flag, and the default-value and
 * format formulas in readonly fields that the interface properties return unchanged.
 * GetItemBuilder and GetAgendaItemBuilder each create a new builder bound to this descriptor.
 * GetEmptyDataContainerVariable yields a container that holds only a null value key.
 */
using System;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.DocumentModel;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers {
  internal class CheckVariableDescriber : VariableDescriber, ICheckVariableDescriber {
    #region Campi privati

    private readonly GuiModeValues       _GuiMode      ;
    private readonly FormulaDefinition   _DefaultValueFormula;
    private readonly FormulaDefinition   _FormatFormula;
    private readonly Boolean              _IsRecomputingEnabler   ;
    #endregion Campi privati

    #region Implementazione delle proprietà dell'interfaccia ICheckVariableDescriber
    public GuiModeValues       GuiMode                    => _GuiMode        ;
    public Boolean              IsRecomputingEnabler      => _IsRecomputingEnabler   ;

    public FormulaDefinition   DefaultValueFormula        => _DefaultValueFormula   ;
    public FormulaDefinition   FormatFormula              => _FormatFormula         ;
    #endregion Implementazione delle proprietà dell'interfaccia ICheckVariableDescriber
    
    /// <summary>
    /// In this signature guiMode comes before isRecomputingEnabler, while the numeric text
    /// describers put the bools first. The two formulas also share a type, so positional callers
    /// must follow this exact order. The formulas are stored without null checks.
    /// </summary>
    public CheckVariableDescriber(long                                    idModelRevision,
      long                                    idStep,
      long                                    idVariable, 
      ModelVariable.InputTypes                inputType,
      string                                  label,
      string                                  name,
      bool                                    mandatory,
      int                                     order,
      ModelVariable.ValueTypes                valueType, 
      ModelVariable.VisibleCondition.ConditionFormula visibleCondition,
      GuiModeValues                    guiMode,
      bool                                    isRecomputingEnabler, 
      FormulaDefinition              defaultValueFormula,
      FormulaDefinition              formatFormula)
      : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {

      _GuiMode                  = guiMode                   ;
      _IsRecomputingEnabler     = isRecomputingEnabler      ;
      _DefaultValueFormula      = defaultValueFormula       ;
      _FormatFormula            = formatFormula             ;

    }

    public override DocumentModel.IItemBuilder GetItemBuilder() {
      // Returns a new builder on every call, passing this descriptor so the builder can read the
      // settings stored above.
      return new CheckItemBuilder(this);
    }

    public override DocumentModel.IAgendaItemBuilder GetAgendaItemBuilder() {
      return new CheckAgendaItemBuilder(this);
    }

    public override ValvaRex.Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {
      // Only the value key is seeded, with null, so formulas can refer to the check's value before
      // any answer is given. Each call returns a new container.
      return new ValvaRex.Enums.Formula.Model.DataContainerVariable(this.Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()){
        Values = {
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Value  ] = null,
          
        }
      };
    }

  }
}
