/*
 * Keeps the workflow save data snapshot behind a PDF preview, or nothing when no preview exists.
 * Clone rebuilds the whole save data graph, with the instance, its reference and the step,
 * variable and user list change lists, as fresh infrastructure objects. Equality and hashing walk
 * the same parts through dedicated equality comparers and treat the three lists as ordered
 * sequences.
 */
using System;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
  internal class PdfPreviewItemValue : IPdfPreviewItemValue
  {
    /// <summary>
    /// Null only for the empty preview, since the filled constructor refuses null.
    /// </summary>
    public IWorkflowSaveData Value { get; }

    public PdfPreviewItemValue()
    {
    }

    public PdfPreviewItemValue(IWorkflowSaveData value)
    {
      value.Requires(nameof(value)).IsNotNull();

      // The snapshot is stored by reference, not copied; only Clone builds a separate graph.
      this.Value = value;
    }

    public virtual IItemValue Clone()
    {
      // The empty preview clones to another empty preview; otherwise every part below is read
      // without null checks, so a filled value must carry a non-null Instance, InstanceReference
      // and all three lists.
      if (this.Value == null)
        return new PdfPreviewItemValue();

      // Each Select is materialized with ToList, so the clone gets its own lists of new step,
      // variable and user list change objects rather than views over the original collections.
      // Every field is passed by position, so any added or reordered constructor parameter has to
      // be matched here.
      return new PdfPreviewItemValue(new WorkflowSaveData(this.Value.Suspended, this.Value.HasImages, this.Value.IdUser, this.Value.IdCenter,
        new ValvaRex.Workflow.Infrastructure.Instance(this.Value.Instance.UiInstance, this.Value.Instance.IdModelRev, this.Value.Instance.DtBegin, this.Value.Instance.DtEnd, this.Value.Instance.CdStatus, this.Value.Instance.IdStepLastDone, this.Value.Instance.IdStepNext, this.Value.Instance.IdUsOperator),
        new ValvaRex.Workflow.Infrastructure.InstanceRef(this.Value.InstanceReference.UiInstance, this.Value.InstanceReference.CdName, this.Value.InstanceReference.CdValueType, this.Value.InstanceReference.TxValue, this.Value.InstanceReference.FlValue, this.Value.InstanceReference.DtValue, this.Value.InstanceReference.NrValue, this.Value.InstanceReference.UiValue, this.Value.InstanceReference.ImValue, this.Value.InstanceReference.BitValue),
        this.Value.InstanceSteps.Select(s => new InstanceStep(s.UiInstance, s.IdModelRev, s.IdStep, s.IdUsStep, s.DtStep, s.PrOrder, s.CdAction, s.CdStatus)).ToList(),
        this.Value.InstanceVariables.Select(v => new ValvaRex.Workflow.Infrastructure.InstanceVariable(v.UiInstance, v.IdModelRev, v.IdVariable, v.PrIndex, v.IdStep, v.CdName, v.CdVarKey, v.CdValueType, v.TxValue, v.FlValue, v.DtValue, v.NrValue, v.UiValue, v.ImValue, v.BitValue)).ToList(),
        this.Value.InstanceUsersListsChanges.Select(c => new ValvaRex.Workflow.Infrastructure.InstanceUserListChange(c.UiInstance, c.IdStep, c.PrIndex, c.TxAlias, c.UiList, c.CdUserListCodeLog, c.CdUserListValueCode, c.ChangeAction, c.Text1Previous, c.Text1Current, c.CdText1AssignmentRule, c.TxText1VariableNamespace, c.TxText1VariableName, c.TxText1VariableKey,
                                 c.Text2Previous, c.Text2Current, c.CdText2AssignmentRule, c.TxText2VariableNamespace, c.TxText2VariableName, c.TxText2VariableKey,
                                 c.Text3Previous, c.Text3Current, c.CdText3AssignmentRule, c.TxText3VariableNamespace, c.TxText3VariableName, c.TxText3VariableKey,
                                 c.Numeric1Previous, c.Numeric1Current, c.CdNumeric1AssignmentRule, c.TxNumeric1VariableNamespace, c.TxNumeric1VariableName, c.TxNumeric1VariableKey,
                                 c.Numeric2Previous, c.Numeric2Current, c.CdNumeric2AssignmentRule, c.TxNumeric2VariableNamespace, c.TxNumeric2VariableName, c.TxNumeric2VariableKey,
                                 c.Numeric3Previous, c.Numeric3Current, c.CdNumeric3AssignmentRule, c.TxNumeric3VariableNamespace, c.TxNumeric3VariableName, c.TxNumeric3VariableKey,
                                 c.Integer1Previous, c.Integer1Current, c.CdInteger1AssignmentRule, c.TxInteger1VariableNamespace, c.TxInteger1VariableName, c.TxInteger1VariableKey,
                                 c.Integer2Previous, c.Integer2Current, c.CdInteger2AssignmentRule, c.TxInteger2VariableNamespace, c.TxInteger2VariableName, c.TxInteger2VariableKey,
                                 c.Integer3Previous, c.Integer3Current, c.CdInteger3AssignmentRule, c.TxInteger3VariableNamespace, c.TxInteger3VariableName, c.TxInteger3VariableKey,
                                 c.Bit1Previous, c.Bit1Current, c.CdBit1AssignmentRule, c.TxBit1VariableNamespace, c.TxBit1VariableName, c.TxBit1VariableKey,
                                 c.Bit2Previous, c.Bit2Current, c.CdBit2AssignmentRule, c.TxBit2VariableNamespace, c.TxBit2VariableName, c.TxBit2VariableKey,
                                 c.Bit3Previous, c.Bit3Current, c.CdBit3AssignmentRule, c.TxBit3VariableNamespace, c.TxBit3VariableName, c.TxBit3VariableKey,
                                 c.Date1Previous, c.Date1Current, c.CdDate1AssignmentRule, c.TxDate1VariableNamespace, c.TxDate1VariableName, c.TxDate1VariableKey,
                                 c.Date2Previous, c.Date2Current, c.CdDate2AssignmentRule, c.TxDate2VariableNamespace, c.TxDate2VariableName, c.TxDate2VariableKey,
                                 c.Date3Previous, c.Date3Current, c.CdDate3AssignmentRule, c.TxDate3VariableNamespace, c.TxDate3VariableName, c.TxDate3VariableKey,
                                 c.IsEnabledPrevious, c.IsEnabledCurrent, c.CdIsEnabledAssignmentRule, c.TxIsEnabledVariableNamespace, c.TxIsEnabledVariableName, c.TxIsEnabledVariableKey)).ToList()));
    }

    public override int GetHashCode()
    {
      var hash = 0;

      // The empty preview hashes to 0.
      if (this.Value == null)
        return hash;     

      // Each comparer is created once per call and reused for every entry of its list.
      var stepComparer = new InstanceStepEqualityComparer();
      var variableComparer = new InstanceVariableEqualityComparer();
      var userListComparer = new InstanceUserListChangeEqualityComparer();      

      // Each part is folded in as hash * 989 xor part hash in a fixed order, wrapping on overflow
      // in the default unchecked context; because the lists are folded entry by entry, swapping
      // two steps changes the hash, matching the order-sensitive SequenceEqual in Equals.
      hash = Value.Suspended.GetHashCode();
      hash = hash * 989 ^ this.Value.IdCenter.GetHashCode();
      hash = hash * 989 ^ this.Value.IdUser.GetHashCode();
      hash = hash * 989 ^ new InstanceEqualityComparer().GetHashCode(this.Value.Instance);
      hash = hash * 989 ^ new InstanceRefEqualityComparer().GetHashCode(this.Value.InstanceReference);
      foreach (var step in this.Value.InstanceSteps)
        hash = hash * 989 ^ stepComparer.GetHashCode(step);
      foreach (var variable in this.Value.InstanceVariables)
        hash = hash * 989 ^ variableComparer.GetHashCode(variable);
      foreach (var userListChange in this.Value.InstanceUsersListsChanges)
        hash = hash * 989 ^ userListComparer.GetHashCode(userListChange);
      return hash;
    }

    public override bool Equals(object other)
    {
      return (this as IPdfPreviewItemValue).Equals(other as IPdfPreviewItemValue);
    }

    public bool Equals(IPdfPreviewItemValue other)
    {
      if (other == null)
        return false;

      // Null propagation lets an empty preview reach every comparison: its scalar fields compare
      // as null, the instance comparers receive null, and when this preview is empty the
      // SequenceEqual calls are skipped so that the ?? fallback decides instead.
      if (this.Value?.Suspended == other.Value?.Suspended &&
          this.Value?.IdCenter == other.Value?.IdCenter && this.Value?.IdUser == other.Value?.IdUser &&
          new InstanceEqualityComparer().Equals(this.Value?.Instance, other.Value?.Instance) &&
          new InstanceRefEqualityComparer().Equals(this.Value?.InstanceReference, other.Value?.InstanceReference) &&
          (this.Value?.InstanceSteps.SequenceEqual(other.Value?.InstanceSteps, new InstanceStepEqualityComparer()) ?? other.Value?.InstanceSteps == null) &&
          (this.Value?.InstanceVariables.SequenceEqual(other.Value?.InstanceVariables, new InstanceVariableEqualityComparer()) ?? other.Value?.InstanceSteps == null) &&
          (this.Value?.InstanceUsersListsChanges.SequenceEqual(other.Value?.InstanceUsersListsChanges, new InstanceUserListChangeEqualityComparer()) ?? other.Value?.InstanceSteps == null))
        return true;

      return false;
    }

    public bool Equals(IPdfPreviewAgendaItemValue other)
    {
      // An agenda preview is compared through its IPdfPreviewItemValue view, so the same snapshot
      // rules apply, and a null agenda value gives false.
      return this.Equals((IPdfPreviewItemValue)other);
    }

    public static bool operator ==(PdfPreviewItemValue a, IPdfPreviewItemValue b)
    {
      // ReferenceEquals keeps the null checks from re-entering these operators; a null left side
      // matches only a null right side.
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }
    public static bool operator !=(PdfPreviewItemValue a, IPdfPreviewItemValue b)
    {
      return !(a == b);
    }

    public static bool operator ==(PdfPreviewItemValue a, IPdfPreviewAgendaItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }
    public static bool operator !=(PdfPreviewItemValue a, IPdfPreviewAgendaItemValue b)
    {
      return !(a == b);
    }
  }
}
