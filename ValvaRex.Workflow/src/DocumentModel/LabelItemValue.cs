/*
 * Holds an optional text label whose null Value marks an unset label; Clone, equality and hashing
 * all read that single string.
 */
using System;
using Conditions;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
  internal class LabelItemValue : ILabelItemValue
  {
    /// <summary>
    /// Unlike the other values here, Value has a setter, so the equality and hash of an existing
    /// instance follow whatever text it holds at the time.
    /// </summary>
    public string Value { get; set; }

    public LabelItemValue()
    {
      this.Value = null;
    }

    public LabelItemValue(string value)
    {
      value.Requires(nameof(value)).IsNotNull();

      this.Value = value;
    }

    public virtual IItemValue Clone()
    {
      if (this.Value != null)
        return new LabelItemValue(this.Value);

      return new LabelItemValue();
    }

    public override bool Equals(object other)
    {
      return (this as ILabelItemValue).Equals(other as ILabelItemValue);
    }

    public bool Equals(ILabelItemValue other)
    {
      if (other == null)
        return false;

      // String equality here is ordinal and treats two null values as equal, so two unset labels
      // match.
      if (this.Value == other.Value)
        return true;

      return false;
    }

    public bool Equals(ILabelAgendaItemValue other)
    {
      return this.Equals((ILabelItemValue)other);
    }

    public static bool operator ==(LabelItemValue a, ILabelItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(LabelItemValue a, ILabelItemValue b)
    {
      return !(a == b);
    }

    public static bool operator ==(LabelItemValue a, ILabelAgendaItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(LabelItemValue a, ILabelAgendaItemValue b)
    {
      return !(a == b);
    }

    public override int GetHashCode()
    {
      // An unset label hashes to 0, in line with the equality rule that treats all unset labels
      // alike.
      return (this.Value?.GetHashCode() ?? 0);
    }
  }
}
