/*
 * Gives IInstanceRef value equality over ten properties: instance, name, value type and each typed
 * value slot. ImValue is compared by content and every other property with ==. GetHashCode mixes
 * the same ten properties with a multiplier of 993.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Infrastructure
{
  internal class InstanceRefEqualityComparer : IEqualityComparer<IInstanceRef>
  {
    public bool Equals(IInstanceRef x, IInstanceRef y)
    {
      if (x is null && y is null)
        return true;
      else if (x is null || y is null)
        return false;

      // ImValue matches when both are null or the same array, or when both hold equal bytes; a
      // null array and an empty array differ.
      return x.UiInstance == y.UiInstance &&
             x.CdName == y.CdName &&
             x.CdValueType == y.CdValueType &&
             x.TxValue == y.TxValue &&
             x.FlValue == y.FlValue &&
             x.NrValue == y.NrValue &&
             x.DtValue == y.DtValue &&
             x.UiValue == y.UiValue &&
             (x.ImValue == y.ImValue || (x.ImValue != null && y.ImValue != null && x.ImValue.SequenceEqual(y.ImValue))) &&
             x.BitValue == y.BitValue;
    }

    public int GetHashCode(IInstanceRef obj)
    {
      unchecked
      {
        int res = 0;

        res = obj.UiInstance.GetHashCode();
        res = (res * 993) ^ (obj.CdName?.GetHashCode() ?? 0);
        res = (res * 993) ^ (obj.CdValueType?.GetHashCode() ?? 0);
        res = (res * 993) ^ (obj.TxValue?.GetHashCode() ?? 0);
        res = (res * 993) ^ obj.FlValue.GetHashCode();
        res = (res * 993) ^ obj.NrValue.GetHashCode();
        res = (res * 993) ^ obj.DtValue.GetHashCode();
        res = (res * 993) ^ obj.UiValue.GetHashCode();
        res = (res * 993) ^ obj.BitValue.GetHashCode();
        // Each byte adds one more round; null and empty arrays both add none and so hash alike.
        foreach (var v in obj.ImValue ?? new byte[]{})
          res = (res * 993) ^ v.GetHashCode();
        
        return res;

      }
    }
  }
}
