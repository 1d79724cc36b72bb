/*
 * Wraps an optional whole number, where a missing value means the field is still empty; Clone,
 * equality and hashing all branch on whether Value is set.
 */
using System;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
  internal class IntegerTextItemValue : IIntegerTextItemValue
  {
    public int? Value { get; }

    public IntegerTextItemValue()
    {
    }

    public IntegerTextItemValue(int value)
    {
      this.Value = value;
    }

    public virtual IItemValue Clone()
    {
      if (this.Value.HasValue)
        return new IntegerTextItemValue(this.Value.Value);

      return new IntegerTextItemValue();
    }

    public override int GetHashCode()
    {
      // The empty value hashes to 0 and a set value to the number itself, so empty and 0 share a
      // hash even though Equals keeps them apart.
      return this.Value.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return (this as IIntegerTextItemValue).Equals(obj as IIntegerTextItemValue);
    }

    public bool Equals(IIntegerTextItemValue other)
    {
      // Two empty values are equal and an empty value never equals a set one; for example 5
      // matches 5, while empty does not match 0.
      if (other != null && !this.Value.HasValue && !other.Value.HasValue)
        return true;
      
      if (other != null && this.Value.HasValue && other.Value.HasValue)
        return this.Value.Equals(other.Value);

      return false;
    }

    public bool Equals(IIntegerTextAgendaItemValue other)
    {
      return this.Equals((IIntegerTextItemValue)other);
    }

    public static bool operator ==(IntegerTextItemValue a, IIntegerTextItemValue b)
    {
      // ReferenceEquals keeps the null checks from re-entering these operators; a null left side
      // equals only a null right side.
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(IntegerTextItemValue a, IIntegerTextItemValue b)
    {
      return !(a == b);
    }

    public static bool operator ==(IntegerTextItemValue a, IIntegerTextAgendaItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(IntegerTextItemValue a, IIntegerTextAgendaItemValue b)
    {
      return !(a == b);
    }
  }
}
