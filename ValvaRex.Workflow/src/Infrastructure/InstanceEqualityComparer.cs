/*
 * Gives IInstance value equality over eight properties compared with ==, so separate objects with
 * the same values match in hashed collections. GetHashCode folds the same eight properties,
 * keeping equal instances on equal hash codes.
 */
using System.Collections.Generic;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Infrastructure
{
  internal class InstanceEqualityComparer : IEqualityComparer<IInstance>
  {
    public bool Equals(IInstance x, IInstance y)
    {
      if (x is null && y is null)
        return true;
      else if (x is null || y is null)
        return false;

      return x.UiInstance == y.UiInstance &&
             x.IdModelRev == y.IdModelRev &&
             x.DtBegin == y.DtBegin &&
             x.DtEnd == y.DtEnd &&
             x.CdStatus == y.CdStatus &&
             x.IdStepLastDone == y.IdStepLastDone &&
             x.IdStepNext == y.IdStepNext &&
             x.IdUsOperator == y.IdUsOperator;


    }

    public int GetHashCode(IInstance obj)
    {
      unchecked
      {
        // Each step multiplies the running value by 994 and XORs in the next hash; * binds tighter
        // than ^, so the first step is (h1 * 994) ^ h2. obj must not be null.
        return (((((((
                  obj.UiInstance.GetHashCode() * 994 ^
                  obj.IdModelRev.GetHashCode()) * 994 ^
                  obj.DtBegin.GetHashCode()) * 994 ^
                  obj.DtEnd.GetHashCode()) * 994 ^
                  (obj.CdStatus?.GetHashCode() ?? 0)) * 994 ^
                  obj.IdStepLastDone.GetHashCode()) * 994 ^
                  obj.IdStepNext.GetHashCode()) * 994 ^
                  obj.IdUsOperator.GetHashCode()
        );
      }
    }
  }
}
