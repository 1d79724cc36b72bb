/*
 * Describes a GPS variable of a workflow model. Apart from the shared arguments forwarded to
 * VariableDescriber, its only setting is the GUI mode, which is held in a readonly field. It has
 * no formulas or recomputing flag. Like the other describers, it builds new item and agenda
 * builders bound to itself and supplies an empty data container, here with several
 * location-related keys.
 */
using System;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.DocumentModel;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers {
  internal class GpsVariableDescriber : VariableDescriber, IGpsVariableDescriber {
    /// <summary>
    /// The GUI mode is the only state this class adds to the base, and it is set once in the
    /// constructor.
    /// </summary>
    private readonly GuiModeValues                      _GuiMode;
    /// <summary>
    /// guiMode is the only argument beyond the shared ones; it is stored without validation.
    /// </summary>
    public GpsVariableDescriber(
      long                                              idModelRevision                       ,
      long                                              idStep                                ,
      long                                              idVariable                            ,
      ModelVariable.InputTypes                          inputType                             ,
      string                                            label                                 ,
      string                                            name                                  ,
      bool                                              mandatory                             ,
      int                                               order                                 ,
      ModelVariable.ValueTypes                          valueType                             ,
      ModelVariable.VisibleCondition.ConditionFormula   visibleCondition                      ,
      GuiModeValues                                     guiMode
      )
      : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
      _GuiMode                    = guiMode               ;
    }

    public GuiModeValues                GuiMode                          => _GuiMode                        ;

    public override DocumentModel.IItemBuilder GetItemBuilder() {
      // Every call creates a new builder bound to this descriptor, so no builder is shared between
      // callers.
      return new GpsItemBuilder(this);
    }

    public override DocumentModel.IAgendaItemBuilder GetAgendaItemBuilder() {
      return new GpsAgendaItemBuilder(this);
    }

    /// <summary>
    /// Seeds the value plus latitude, longitude, provider and timestamp keys as null, so formulas can
    /// reference any location part before a position is captured.
    /// </summary>
    public override ValvaRex.Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {

      // Each call builds a separate container. The five keys are written into the Values
      // collection the container constructor created, since the nested initializer has no new.
      return new ValvaRex.Enums.Formula.Model.DataContainerVariable(this.Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()){
        Values = {
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Value                  ] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Latitude               ] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Longitude              ] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Provider                  ] = null,
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Timestamp                   ] = null,
        
        }
      
      };
    }

  }
}
