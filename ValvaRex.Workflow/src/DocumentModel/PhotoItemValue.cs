/*
 * Identifies a photo by a hash string, with a null hash standing for no photo; Clone, equality and
 * hashing all use only that string.
 */
using System;
using Conditions;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
  internal class PhotoItemValue : IPhotoItemValue
  {
    public string Hash { get; }

    public PhotoItemValue()
    {
      this.Hash = null;
    }

    public PhotoItemValue(string hash)
    {
      hash.Requires(nameof(hash)).IsNotNull();
      this.Hash = hash;
    }

    public override bool Equals(object other)
    {
      return (this as IPhotoItemValue).Equals(other as IPhotoItemValue);
    }

    public virtual IItemValue Clone()
    {
      if (this.Hash == null)
        return new PhotoItemValue();

      return new PhotoItemValue(this.Hash);
    }

    public bool Equals(IPhotoAgendaItemValue other)
    {
      // A null agenda value casts to null and yields false.
      return this.Equals((IPhotoItemValue)other);
    }

    public bool Equals(IPhotoItemValue other)
    {
      if (other == null)
        return false;

      // Ordinal string equality, with two missing hashes counting as equal, so two empty photo
      // values match.
      if (this.Hash == other.Hash)
        return true;

      return false;
    }

    public static bool operator ==(PhotoItemValue a, IPhotoItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(PhotoItemValue a, IPhotoItemValue b)
    {
      return !(a == b);
    }

    public static bool operator ==(PhotoItemValue a, IPhotoAgendaItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(PhotoItemValue a, IPhotoAgendaItemValue b)
    {
      return !(a == b);
    }

    public override int GetHashCode()
    {
      // The stored string's own hash is scaled by 1013 and wraps on overflow, so an empty photo
      // value hashes to 0.
      return (this.Hash?.GetHashCode() ?? 0) * 1013;
    }
  }
}
