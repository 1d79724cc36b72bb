/*
 * Gives IInstanceStep value equality over eight properties compared with ==, for hashed
 * collections or LINQ set operations over steps. GetHashCode combines the same properties by
 * multiplying by 992 and XORing each next hash. CdAction and CdStatus are read through ?., so a
 * null one contributes 0.
 */
using System.Collections.Generic;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Infrastructure
{
  internal class InstanceStepEqualityComparer : IEqualityComparer<IInstanceStep>
  {
    public bool Equals(IInstanceStep x, IInstanceStep y)
    {
      // Two nulls are equal and a single null is unequal; GetHashCode has no such guard and needs
      // a non-null obj.
      if (x is null && y is null)
        return true;
      else if (x is null || y is null)
        return false;

      return x.UiInstance == y.UiInstance &&
             x.IdModelRev == y.IdModelRev &&
             x.IdStep == y.IdStep &&
             x.IdUsStep == y.IdUsStep &&
             x.DtStep == y.DtStep &&
             x.PrOrder == y.PrOrder &&
             x.CdAction == y.CdAction &&
             x.CdStatus == y.CdStatus;
    }

    public int GetHashCode(IInstanceStep obj)
    {
      unchecked
      {
        return (
              (
              (
              (
              (
              (
              (
              obj.UiInstance.GetHashCode() * 992 ^
              obj.IdModelRev.GetHashCode()) * 992 ^
              obj.IdStep.GetHashCode()) * 992 ^
              obj.IdUsStep.GetHashCode()) * 992 ^
              obj.DtStep.GetHashCode()) * 992 ^
              obj.PrOrder.GetHashCode()) * 992 ^
              (obj.CdAction?.GetHashCode() ?? 0)) * 992 ^
              (obj.CdStatus?.GetHashCode() ?? 0)
        );
      }
    }
  }
}
