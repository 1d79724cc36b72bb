/*
 * Gives value equality to IInstanceUserListChange. Next to its instance, step, index, alias and
 * list keys, the record carries fifteen typed slots, three each of text, numeric, integer, bit and
 * date, plus an enabled flag. Each slot and the flag hold a previous and a current value, an
 * assignment-rule code, and a variable namespace, name and key. Equals requires all of these to
 * match with ==. GetHashCode folds the same properties in the same order, so the two agree for
 * dictionaries, HashSet and Distinct.
 */
using System.Collections.Generic;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Infrastructure
{
  internal class InstanceUserListChangeEqualityComparer : IEqualityComparer<IInstanceUserListChange>
  {
    /// <summary>
    /// Two nulls are equal and a single null is unequal, so the long comparison below only runs on
    /// two real objects.
    /// </summary>
    public bool Equals(IInstanceUserListChange x, IInstanceUserListChange y)
    {
      if (x is null && y is null)
        return true;
      else if (x is null || y is null)
        return false;

      // The && chain stops at the first property that differs, so two changes on different
      // instances fail at the first comparison. A property added here but not to GetHashCode still
      // keeps equal objects on equal hashes. A property hashed but not compared here would not.
      return x.UiInstance == y.UiInstance &&
             x.IdStep == y.IdStep &&
             x.PrIndex == y.PrIndex &&
             x.TxAlias == y.TxAlias &&
             x.UiList == y.UiList &&
             x.CdUserListCodeLog == y.CdUserListCodeLog &&
             x.CdUserListValueCode == y.CdUserListValueCode &&
             x.ChangeAction == y.ChangeAction &&
             x.Text1Previous == y.Text1Previous &&
             x.Text1Current == y.Text1Current &&
             x.CdText1AssignmentRule == y.CdText1AssignmentRule &&
             x.TxText1VariableNamespace == y.TxText1VariableNamespace &&
             x.TxText1VariableName == y.TxText1VariableName &&
             x.TxText1VariableKey == y.TxText1VariableKey &&
             x.Text2Previous == y.Text2Previous &&
             x.Text2Current == y.Text2Current &&
             x.CdText2AssignmentRule == y.CdText2AssignmentRule &&
             x.TxText2VariableNamespace == y.TxText2VariableNamespace &&
             x.TxText2VariableName == y.TxText2VariableName &&
             x.TxText2VariableKey == y.TxText2VariableKey &&
             x.Text3Previous == y.Text3Previous &&
             x.Text3Current == y.Text3Current &&
             x.CdText3AssignmentRule == y.CdText3AssignmentRule &&
             x.TxText3VariableNamespace == y.TxText3VariableNamespace &&
             x.TxText3VariableName == y.TxText3VariableName &&
             x.TxText3VariableKey == y.TxText3VariableKey &&
             x.Numeric1Previous == y.Numeric1Previous &&
             x.Numeric1Current == y.Numeric1Current &&
             x.CdNumeric1AssignmentRule == y.CdNumeric1AssignmentRule &&
             x.TxNumeric1VariableNamespace == y.TxNumeric1VariableNamespace &&
             x.TxNumeric1VariableName == y.TxNumeric1VariableName &&
             x.TxNumeric1VariableKey == y.TxNumeric1VariableKey &&
             x.Numeric2Previous == y.Numeric2Previous &&
             x.Numeric2Current == y.Numeric2Current &&
             x.CdNumeric2AssignmentRule == y.CdNumeric2AssignmentRule &&
             x.TxNumeric2VariableNamespace == y.TxNumeric2VariableNamespace &&
             x.TxNumeric2VariableName == y.TxNumeric2VariableName &&
             x.TxNumeric2VariableKey == y.TxNumeric2VariableKey &&
             x.Numeric3Previous == y.Numeric3Previous &&
             x.Numeric3Current == y.Numeric3Current &&
             x.CdNumeric3AssignmentRule == y.CdNumeric3AssignmentRule &&
             x.TxNumeric3VariableNamespace == y.TxNumeric3VariableNamespace &&
             x.TxNumeric3VariableName == y.TxNumeric3VariableName &&
             x.TxNumeric3VariableKey == y.TxNumeric3VariableKey &&
             x.Integer1Previous == y.Integer1Previous &&
             x.Integer1Current == y.Integer1Current &&
             x.CdInteger1AssignmentRule == y.CdInteger1AssignmentRule &&
             x.TxInteger1VariableNamespace == y.TxInteger1VariableNamespace &&
             x.TxInteger1VariableName == y.TxInteger1VariableName &&
             x.TxInteger1VariableKey == y.TxInteger1VariableKey &&
             x.Integer2Previous == y.Integer2Previous &&
             x.Integer2Current == y.Integer2Current &&
             x.CdInteger2AssignmentRule == y.CdInteger2AssignmentRule &&
             x.TxInteger2VariableNamespace == y.TxInteger2VariableNamespace &&
             x.TxInteger2VariableName == y.TxInteger2VariableName &&
             x.TxInteger2VariableKey == y.TxInteger2VariableKey &&
             x.Integer3Previous == y.Integer3Previous &&
             x.Integer3Current == y.Integer3Current &&
             x.CdInteger3AssignmentRule == y.CdInteger3AssignmentRule &&
             x.TxInteger3VariableNamespace == y.TxInteger3VariableNamespace &&
             x.TxInteger3VariableName == y.TxInteger3VariableName &&
             x.TxInteger3VariableKey == y.TxInteger3VariableKey &&
             x.Bit1Previous == y.Bit1Previous &&
             x.Bit1Current == y.Bit1Current &&
             x.CdBit1AssignmentRule == y.CdBit1AssignmentRule &&
             x.TxBit1VariableNamespace == y.TxBit1VariableNamespace &&
             x.TxBit1VariableName == y.TxBit1VariableName &&
             x.TxBit1VariableKey == y.TxBit1VariableKey &&
             x.Bit2Previous == y.Bit2Previous &&
             x.Bit2Current == y.Bit2Current &&
             x.CdBit2AssignmentRule == y.CdBit2AssignmentRule &&
             x.TxBit2VariableNamespace == y.TxBit2VariableNamespace &&
             x.TxBit2VariableName == y.TxBit2VariableName &&
             x.TxBit2VariableKey == y.TxBit2VariableKey &&
             x.Bit3Previous == y.Bit3Previous &&
             x.Bit3Current == y.Bit3Current &&
             x.CdBit3AssignmentRule == y.CdBit3AssignmentRule &&
             x.TxBit3VariableNamespace == y.TxBit3VariableNamespace &&
             x.TxBit3VariableName == y.TxBit3VariableName &&
             x.TxBit3VariableKey == y.TxBit3VariableKey &&
             x.Date1Previous == y.Date1Previous &&
             x.Date1Current == y.Date1Current &&
             x.CdDate1AssignmentRule == y.CdDate1AssignmentRule &&
             x.TxDate1VariableNamespace == y.TxDate1VariableNamespace &&
             x.TxDate1VariableName == y.TxDate1VariableName &&
             x.TxDate1VariableKey == y.TxDate1VariableKey &&
             x.Date2Previous == y.Date2Previous &&
             x.Date2Current == y.Date2Current &&
             x.CdDate2AssignmentRule == y.CdDate2AssignmentRule &&
             x.TxDate2VariableNamespace == y.TxDate2VariableNamespace &&
             x.TxDate2VariableName == y.TxDate2VariableName &&
             x.TxDate2VariableKey == y.TxDate2VariableKey &&
             x.Date3Previous == y.Date3Previous &&
             x.Date3Current == y.Date3Current &&
             x.CdDate3AssignmentRule == y.CdDate3AssignmentRule &&
             x.TxDate3VariableNamespace == y.TxDate3VariableNamespace &&
             x.TxDate3VariableName == y.TxDate3VariableName &&
             x.TxDate3VariableKey == y.TxDate3VariableKey &&
             x.IsEnabledPrevious == y.IsEnabledPrevious &&
             x.IsEnabledCurrent == y.IsEnabledCurrent &&
             x.CdIsEnabledAssignmentRule == y.CdIsEnabledAssignmentRule &&
             x.TxIsEnabledVariableNamespace == y.TxIsEnabledVariableNamespace &&
             x.TxIsEnabledVariableName == y.TxIsEnabledVariableName &&
             x.TxIsEnabledVariableKey == y.TxIsEnabledVariableKey;
    }

    /// <summary>
    /// obj must not be null, because the first line reads obj.UiInstance directly. The body
    /// performs one multiply-and-XOR step per property, 104 steps in all.
    /// </summary>
    public int GetHashCode(IInstanceUserListChange obj)
    {
      unchecked
      {
        // The instance identifier's hash seeds res directly; every later line turns res into (res
        // * 990) ^ next.
        var res = obj.UiInstance.GetHashCode();
        // * binds tighter than ^, so this is (res * 990) ^ h. Worked example: res = 1 and h = 5
        // give 990 ^ 5 = 987, since 990 ends in binary 110 and XOR with 101 leaves 011.
        res = res * 990 ^ obj.IdStep.GetHashCode();
        res = res * 990 ^ obj.PrIndex.GetHashCode();
        // Properties read through ?. contribute 0 when null, so a null TxAlias leaves res at res *
        // 990 after this step.
        res = res * 990 ^ (obj.TxAlias?.GetHashCode() ?? 0);
        res = res * 990 ^ obj.UiList.GetHashCode();
        res = res * 990 ^ (obj.CdUserListCodeLog?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.CdUserListValueCode?.GetHashCode() ?? 0);
        // A null ChangeAction and a value whose own hash is 0 give the same result here. That only
        // makes a collision, and Equals still decides between them with ==.
        res = res * 990 ^ (obj.ChangeAction?.GetHashCode() ?? 0);
        // The first slot group starts here in the order previous value, current value, rule code,
        // variable namespace, name and key. That six-step order repeats for every slot below.
        res = res * 990 ^ (obj.Text1Previous?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.Text1Current?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.CdText1AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText1VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText1VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText1VariableKey?.GetHashCode() ?? 0);
        // Each step multiplies everything before it, so swapping the Text2Previous and
        // Text2Current values between two objects generally changes the hash even though the same
        // values appear.
        res = res * 990 ^ (obj.Text2Previous?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.Text2Current?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.CdText2AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText2VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText2VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText2VariableKey?.GetHashCode() ?? 0);
        // Text3 closes the text slots. Every text-slot field, values included, goes through ?., so
        // an all-null text slot adds only multiplications.
        res = res * 990 ^ (obj.Text3Previous?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.Text3Current?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.CdText3AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText3VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText3VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxText3VariableKey?.GetHashCode() ?? 0);
        // The numeric slot values are hashed with a direct GetHashCode call and no ?. fallback,
        // unlike the rule code and variable naming fields beside them.
        res = res * 990 ^ obj.Numeric1Previous.GetHashCode();
        res = res * 990 ^ obj.Numeric1Current.GetHashCode();
        res = res * 990 ^ (obj.CdNumeric1AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric1VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric1VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric1VariableKey?.GetHashCode() ?? 0);
        // Numeric2 repeats the six-step pattern, and its rule code and variable naming fields keep
        // the ?. fallback to 0.
        res = res * 990 ^ obj.Numeric2Previous.GetHashCode();
        res = res * 990 ^ obj.Numeric2Current.GetHashCode();
        res = res * 990 ^ (obj.CdNumeric2AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric2VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric2VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric2VariableKey?.GetHashCode() ?? 0);
        res = res * 990 ^ obj.Numeric3Previous.GetHashCode();
        res = res * 990 ^ obj.Numeric3Current.GetHashCode();
        res = res * 990 ^ (obj.CdNumeric3AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric3VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric3VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxNumeric3VariableKey?.GetHashCode() ?? 0);
        // The integer slots start here. Reordering lines in this method yields different hash
        // values but stays consistent with Equals, whose result does not depend on order.
        res = res * 990 ^ obj.Integer1Previous.GetHashCode();
        res = res * 990 ^ obj.Integer1Current.GetHashCode();
        res = res * 990 ^ (obj.CdInteger1AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger1VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger1VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger1VariableKey?.GetHashCode() ?? 0);
        res = res * 990 ^ obj.Integer2Previous.GetHashCode();
        res = res * 990 ^ obj.Integer2Current.GetHashCode();
        res = res * 990 ^ (obj.CdInteger2AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger2VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger2VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger2VariableKey?.GetHashCode() ?? 0);
        res = res * 990 ^ obj.Integer3Previous.GetHashCode();
        res = res * 990 ^ obj.Integer3Current.GetHashCode();
        res = res * 990 ^ (obj.CdInteger3AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger3VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger3VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxInteger3VariableKey?.GetHashCode() ?? 0);
        // The bit slots start here with the same previous, current, rule, namespace, name and key
        // order. Their values are hashed without ?., like the numeric and integer values.
        res = res * 990 ^ obj.Bit1Previous.GetHashCode();
        res = res * 990 ^ obj.Bit1Current.GetHashCode();
        res = res * 990 ^ (obj.CdBit1AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit1VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit1VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit1VariableKey?.GetHashCode() ?? 0);
        res = res * 990 ^ obj.Bit2Previous.GetHashCode();
        res = res * 990 ^ obj.Bit2Current.GetHashCode();
        res = res * 990 ^ (obj.CdBit2AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit2VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit2VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit2VariableKey?.GetHashCode() ?? 0);
        res = res * 990 ^ obj.Bit3Previous.GetHashCode();
        res = res * 990 ^ obj.Bit3Current.GetHashCode();
        res = res * 990 ^ (obj.CdBit3AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit3VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit3VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxBit3VariableKey?.GetHashCode() ?? 0);
        // The date slots start here and follow the same six-step order; Date3 is the last typed
        // slot before the enabled flag.
        res = res * 990 ^ obj.Date1Previous.GetHashCode();
        res = res * 990 ^ obj.Date1Current.GetHashCode();
        res = res * 990 ^ (obj.CdDate1AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate1VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate1VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate1VariableKey?.GetHashCode() ?? 0);
        res = res * 990 ^ obj.Date2Previous.GetHashCode();
        res = res * 990 ^ obj.Date2Current.GetHashCode();
        res = res * 990 ^ (obj.CdDate2AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate2VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate2VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate2VariableKey?.GetHashCode() ?? 0);
        res = res * 990 ^ obj.Date3Previous.GetHashCode();
        res = res * 990 ^ obj.Date3Current.GetHashCode();
        res = res * 990 ^ (obj.CdDate3AssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate3VariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate3VariableName?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxDate3VariableKey?.GetHashCode() ?? 0);
        // The enabled flag closes the chain with its own previous and current values, rule code,
        // and variable namespace, name and key.
        res = res * 990 ^ obj.IsEnabledPrevious.GetHashCode();
        res = res * 990 ^ obj.IsEnabledCurrent.GetHashCode();
        res = res * 990 ^ (obj.CdIsEnabledAssignmentRule?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxIsEnabledVariableNamespace?.GetHashCode() ?? 0);
        res = res * 990 ^ (obj.TxIsEnabledVariableName?.GetHashCode() ?? 0);
        // This is the last of the 104 steps, matching the final comparison in Equals, so both
        // lists end on the same property.
        res = res * 990 ^ (obj.TxIsEnabledVariableKey?.GetHashCode() ?? 0);

        // Overflow wraps silently inside unchecked, so res may be any int, negative values
        // included, and hashed collections accept that.
        return res;
      }
    }
  }
}
