/*
 * Describes a fixed-list variable of a workflow model, whose choices come from a list of strings
 * fixed at construction. The constructor rejects a null list, copies it into a private List, and
 * stores the GUI mode, recomputing flag and three formulas in readonly fields. The Items property
 * hands out a new copy on each read, so the stored list cannot be changed through it. The builder
 * methods each create a new builder around this descriptor, and GetEmptyDataContainerVariable
 * creates a blank container.
 */
using System;
using System.Linq;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.DocumentModel;
using Conditions;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers {
  internal class FixedListVariableDescriber : VariableDescriber, IFixedListVariableDescriber {
    #region Campi privati

    /// <summary>
    /// _Items is a private copy of the constructor argument, so changes the caller later makes to
    /// its own list do not reach the descriptor.
    /// </summary>
    private readonly System.Collections.Generic.List<String> _Items        ;
    private readonly Boolean                                 _IsRecomputingEnabler;
    private readonly GuiModeValues                           _GuiMode     ;
    private readonly FormulaDefinition                       _DefaultValueFormula;
    private readonly FormulaDefinition                       _UserListSelectorFormula;
    private readonly FormulaDefinition                       _UserListFilterFormula;

    #endregion Campi privati

    #region Implementazione delle proprietà dell'interfaccia IFixedListVariableDescriber
    public Boolean                                IsRecomputingEnabler     => _IsRecomputingEnabler;
    /// <summary>
    /// Each read allocates an array of Count entries, copies _Items into it, and wraps it in a new
    /// List. For example, three items produce a new three-element array and then a new
    /// three-element list. A caller that casts the result and modifies it changes only its copy,
    /// and every read costs time proportional to the item count.
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<String> Items   { get{var r = new String[_Items.Count]; _Items.CopyTo(r); return r.ToList();}}
    public GuiModeValues                   GuiMode                => _GuiMode                   ;
    public FormulaDefinition               DefaultValueFormula    => _DefaultValueFormula       ;
    public FormulaDefinition               AutoCompileUserListSelectorFormula => _UserListSelectorFormula;
    public FormulaDefinition               AutoCompileUserListFilterFormula   => _UserListFilterFormula;
    #endregion Implementazione delle proprietà dell'interfaccia IFixedListVariableDescriber

    public FixedListVariableDescriber(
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
      System.Collections.Generic.IReadOnlyList<String> items,
      Boolean                                 isRecomputingEnabler,
      GuiModeValues                    guiMode,
      FormulaDefinition              defaultValueFormula,
      FormulaDefinition              userListSelectorFormulaForAutoCompile,
      FormulaDefinition              userListFilterFormulaForAutoCompile)
      : base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
      // A null items list is rejected here with an exception naming "items", before ToList would
      // try to enumerate it; an empty list passes.
      Condition.Requires(items, "items").IsNotNull();
      // ToList copies the elements, so the descriptor keeps its own list independent of the
      // argument.
      _Items                    = items.ToList();
      _IsRecomputingEnabler     = isRecomputingEnabler;

      _GuiMode                  = guiMode                   ;
      _DefaultValueFormula      = defaultValueFormula       ;
      // The ForAutoCompile arguments are stored under shorter field names and exposed through the
      // AutoCompile properties.
      _UserListSelectorFormula  = userListSelectorFormulaForAutoCompile;
      _UserListFilterFormula    = userListFilterFormulaForAutoCompile;
    }

    public override DocumentModel.IItemBuilder GetItemBuilder() {
      // Returns a new builder on each call, passing this descriptor.
      return new FixedListItemBuilder(this);
    }

    public override DocumentModel.IAgendaItemBuilder GetAgendaItemBuilder() {
      return new FixedListAgendaItemBuilder(this);
    }

    /// <summary>
    /// Only the value key is seeded; the other list keys are preset to null by the container.
    /// </summary>
    public override ValvaRex.Enums.Formula.Model.DataContainerVariable GetEmptyDataContainerVariable() {
      // Each call returns a new container whose value key is written, as null, into the Values
      // collection created by the container constructor.
      return new ValvaRex.Enums.Formula.Model.DataContainerVariable(this.Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()){
        Values = {
          [ValvaRex.Enums.Model.ModelVariable.KeyTypes.Value] = null,
          
        }
      };
    }

  }
}
