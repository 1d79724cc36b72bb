/*
 * Holds one chosen list entry as its identifier, code and description, or nothing when no entry is
 * chosen. Clone and equality rely on those three being set together, which the filled constructor
 * ensures by requiring code and description.
 */
using System;
using Conditions;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
  internal class ListItemValue : IListItemValue
  {
    public string Code { get; }
    public string Description { get; }
    public Guid? UiListItem { get; }

    public ListItemValue()
    {
      this.Code = null;
      this.Description = null;
      this.UiListItem = null;
    }

    public ListItemValue(Guid uiListItem, string code, string description)
    {
      code.Requires(nameof(code)).IsNotNull();
      description.Requires(nameof(description)).IsNotNull();

      this.UiListItem = uiListItem;
      this.Code = code;
      this.Description = description;
    }

    public virtual IItemValue Clone()
    {
      // Only the filled constructor sets the identifier, so its presence alone shows that code and
      // description are set as well.
      if (this.UiListItem.HasValue)
        return new ListItemValue(this.UiListItem.Value, this.Code, this.Description);

      return new ListItemValue();
    }

    public override bool Equals(object other)
    {
      return (this as IListItemValue).Equals(other as ListItemValue);
    }

    public bool Equals(IListItemValue other)
    {
      if (other == null)
        return false;

      // The nullable identifier comparison is lifted, so two empty choices compare equal.
      if (this.Code == other.Code && this.Description == other.Description && this.UiListItem == other.UiListItem)
        return true;

      return false;
    }

    public bool Equals(IListAgendaItemValue other)
    {
      return this.Equals((IListItemValue)other);
    }

    public static bool operator ==(ListItemValue a, IListItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }
    public static bool operator !=(ListItemValue a, IListItemValue b)
    {
      return !(a == b);
    }

    public static bool operator ==(ListItemValue a, IListAgendaItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }
    public static bool operator !=(ListItemValue a, IListAgendaItemValue b)
    {
      return !(a == b);
    }

    public override int GetHashCode()
    {
      int hash = (this.Code?.GetHashCode() ?? 0) * 7;
      // The xor over int? yields null when Description is null, and the ?? 0 then sets the running
      // hash to 0; the identifier step below works the same way, so the empty choice hashes to 0.
      hash = (this.Description?.GetHashCode() ^ hash) ?? 0;
      hash = hash * 7;
      hash = (this.UiListItem?.GetHashCode() ^ hash) ?? 0;
      return hash;
    }
  }
}
