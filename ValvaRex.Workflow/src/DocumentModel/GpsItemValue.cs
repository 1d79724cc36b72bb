/*
 * Holds one GPS reading that is either empty, with every field null, or has latitude, longitude
 * and timestamp plus an optional address. Clone rebuilds it through whichever constructor matches
 * the fields that are set, and equality and hashing both use all four fields.
 */
using System;
using Conditions;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
  internal class GpsItemValue : IGpsItemValue
  {
    public double? Latitude { get; }
    public double? Longitude { get; }
    public DateTime? Timestamp { get; }
    public string Address { get; }

    public GpsItemValue()
    {
      Latitude = null;
      Longitude = null;
      Timestamp = null;
      Address = null;
    }

    public GpsItemValue(double latitude, double longitude, DateTime timestamp, string address)
    {
      address.Requires(nameof(address)).IsNotNull();
      Latitude = latitude;
      Longitude = longitude;
      Timestamp = timestamp;
      Address = address;
    }

    public GpsItemValue(double latitude, double longitude, DateTime timestamp)
    {
      Latitude = latitude;
      Longitude = longitude;
      Timestamp = timestamp;
      Address = null;
    }

    public virtual IItemValue Clone()
    {
      // A reading with no address is rebuilt without one, because the four-argument constructor
      // rejects a null address; a reading missing latitude, longitude or timestamp falls through
      // to the empty one.
      if (this.Latitude.HasValue && this.Longitude.HasValue && this.Timestamp.HasValue && this.Address == null)
        return new GpsItemValue(this.Latitude.Value, this.Longitude.Value, this.Timestamp.Value);

      if (this.Latitude.HasValue && this.Longitude.HasValue && this.Timestamp.HasValue && this.Address != null)
        return new GpsItemValue(this.Latitude.Value, this.Longitude.Value, this.Timestamp.Value, this.Address);

      return new GpsItemValue();
    }

    public override bool Equals(object other)
    {
      return this.Equals(other as IGpsItemValue);
    }

    public bool Equals(IGpsItemValue other)
    {
      if (other == null)
        return false;

      // Nullable comparisons are lifted, so two empty readings are equal, and the address uses
      // ordinal string equality, where two null addresses match.
      if (this.Latitude == other.Latitude && this.Longitude == other.Longitude
        && this.Timestamp == other.Timestamp && this.Address == other.Address)
      {
        return true;
      }

      return false;
    }

    public override int GetHashCode()
    {
      // A missing part hashes as 0, and each step multiplies before xoring and wraps on overflow
      // in the default unchecked context, so the empty reading hashes to 0.
      var hash = this.Latitude.GetHashCode();
      hash = hash * 229 ^ this.Longitude.GetHashCode();
      hash = hash * 229 ^ this.Timestamp.GetHashCode();
      hash = hash * 229 ^ (this.Address?.GetHashCode() ?? 0);
      return hash;
    }

    public bool Equals(IGpsAgendaItemValue other)
    {
      return this.Equals((IGpsItemValue)other);
    }

    public static bool operator ==(GpsItemValue a, IGpsItemValue b)
    {
      // ReferenceEquals keeps the null checks from re-entering these overloads; a null left side
      // matches only a null right side, otherwise Equals decides.
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(GpsItemValue a, IGpsItemValue b)
    {
      return !(a == b);
    }

    public static bool operator ==(GpsItemValue a, IGpsAgendaItemValue b)
    {
      return (object.ReferenceEquals(a, null) && b == null) || (!object.ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(GpsItemValue a, IGpsAgendaItemValue b)
    {
      return !(a == b);
    }
  }
}
