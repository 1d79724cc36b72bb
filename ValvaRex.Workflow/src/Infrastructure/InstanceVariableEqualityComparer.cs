/*
 * Gives IInstanceVariable value equality over fifteen properties: the instance, model revision,
 * variable, index and step that locate it, its name, key and value type, and its typed value
 * slots. ImValue is compared by content and every other property with ==. GetHashCode mixes the
 * same fifteen properties with a multiplier of 991.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Infrastructure
{
  internal class InstanceVariableEqualityComparer : IEqualityComparer<IInstanceVariable>
  {
    public bool Equals(IInstanceVariable x, IInstanceVariable y)
    {
      if (x is null && y is null)
        return true;
      else if (x is null || y is null)
        return false;

      // A null ImValue equals only another null, while two separate arrays of equal length and
      // bytes match.
      return x.UiInstance == y.UiInstance &&
             x.IdModelRev == y.IdModelRev &&
             x.IdVariable == y.IdVariable &&
             x.PrIndex == y.PrIndex &&
             x.IdStep == y.IdStep &&
             x.CdName == y.CdName &&
             x.CdVarKey == y.CdVarKey &&
             x.CdValueType == y.CdValueType &&
             x.TxValue == y.TxValue &&
             x.FlValue == y.FlValue &&
             x.NrValue == y.NrValue &&
             x.DtValue == y.DtValue &&
             x.UiValue == y.UiValue &&
             (x.ImValue == y.ImValue || (x.ImValue != null && y.ImValue != null && x.ImValue.SequenceEqual(y.ImValue))) &&
             x.BitValue == y.BitValue;
    }

    public int GetHashCode(IInstanceVariable obj)
    {
      unchecked
      {
        int res = 0;

        res = obj.UiInstance.GetHashCode();
        res = (res * 991) ^ obj.IdModelRev.GetHashCode();
        res = (res * 991) ^ obj.IdVariable.GetHashCode();
        res = (res * 991) ^ obj.PrIndex.GetHashCode();
        res = (res * 991) ^ obj.IdStep.GetHashCode();
        res = (res * 991) ^ (obj.CdName?.GetHashCode() ?? 0);
        res = (res * 991) ^ (obj.CdVarKey?.GetHashCode() ?? 0);
        res = (res * 991) ^ (obj.CdValueType?.GetHashCode() ?? 0);
        res = (res * 991) ^ (obj.TxValue?.GetHashCode() ?? 0);
        res = (res * 991) ^ obj.FlValue.GetHashCode();
        res = (res * 991) ^ obj.NrValue.GetHashCode();
        res = (res * 991) ^ obj.DtValue.GetHashCode();
        res = (res * 991) ^ obj.UiValue.GetHashCode();
        res = (res * 991) ^ obj.BitValue.GetHashCode();
        // ImValue is hashed last although Equals checks BitValue after it; the hash order need not
        // follow Equals. Each byte is one more round, so a 3-byte array adds three steps, and null
        // or empty arrays add none.
        foreach(var v in obj.ImValue ?? new byte[]{})
          res = (res * 991) ^ v.GetHashCode();

        return res;
      }
    }
  }
}
