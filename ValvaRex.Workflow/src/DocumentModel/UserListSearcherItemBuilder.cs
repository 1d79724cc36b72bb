/*
 * Builds user-list-searcher items for the single variable described by the describer given to the
 * constructor. An item is either created empty at a position, or rebuilt from a set of eighteen
 * stored records. The constructor checks the describer once and keeps it, and both Create
 * overloads hand that same describer to every item they build. When rebuilding from records, the
 * set is checked as a whole, then each key's value is read from its matching column and turned
 * into a nullable field, and the position comes from the PrIndex the records share.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Conditions;
    using Describers;
    using Enums.Model;
    using Enums.Utils;
    using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

    /// <summary>
    /// Holds no state other than the describer fixed at construction, so one builder can serve any
    /// number of Create calls for the same variable.
    /// </summary>
    internal class UserListSearcherItemBuilder : IUserListSearcherItemBuilder
    {
        /// <summary>
        /// If either check fails, construction fails, so every item this builder later creates
        /// carries a describer of the user-list-searcher input type with a Text value type.
        /// </summary>
        public UserListSearcherItemBuilder(IUserListSearcherVariableDescriber variableDescriber)
        {
            // The null check must come first: the next check reads InputType and ValueType, which
            // would throw a NullReferenceException on a null describer instead of the intended
            // argument error.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                     .IsNotNull();

            // A describer of the wrong input or value type is reported as an ArgumentException,
            // not as a null-argument failure.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.UserListSearcher,
                          "Wrong variable describer. Must be a 'User list searcher' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text,
                          "Wrong variable describer value. Must be a 'Text' type.");

            // The field is assigned only after both checks have passed, and it is readonly, so the
            // describer cannot change for the builder's lifetime.
            _VariableDescriber = variableDescriber;
        }

        /// <summary>
        /// Builds an empty item at the given position, with no stored values.
        /// </summary>
        public IItem Create(Int32 index)
        {
            // Unlike the record overload, no value object is built here, and the index goes to the
            // item unchecked.
            return new UserListSearcherItem(_VariableDescriber, index);
        }

        /// <summary>
        /// Rebuilds an item from its stored records. The set must be exactly one record for each of
        /// the eighteen keys. All records must belong to this describer's model revision, variable
        /// and step, and share one PrIndex and one UiInstance.
        /// </summary>
        public IItem Create(IEnumerable<Contracts.DTO.IInstanceVariable> instanceVariables)
        {
            // An empty set is rejected here, before the count check below.
            Condition.Requires(instanceVariables, nameof(instanceVariables))
                     .IsNotNull()
                     .IsNotEmpty();

            // The sequence is enumerated once for each check and each lookup below, so a deferred
            // query is re-run every time.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables)
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision),
                     "Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable),
                     "Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep),
                     "Instance variables must have same IdStep")
                .Evaluate(instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any() == false)
                .Evaluate(instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any() == false)
                .Evaluate(instanceVariables.Count() == 18, "Wrong InstanceVariables size. Expected 18.")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.UserListCode) == 1, "Expected only one UserListCode InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.UserListItemCode) == 1, "Expected only one UserListItemCode InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Text1) == 1, "Expected only one Text1 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Text2) == 1, "Expected only one Text2 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Text3) == 1, "Expected only one Text3 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Numeric1) == 1, "Expected only one Numeric1 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Numeric2) == 1, "Expected only one Numeric2 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Numeric3) == 1, "Expected only one Numeric3 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Integer1) == 1, "Expected only one Integer1 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Integer2) == 1, "Expected only one Integer2 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Integer3) == 1, "Expected only one Integer3 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Date1) == 1, "Expected only one Date1 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Date2) == 1, "Expected only one Date2 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Date3) == 1, "Expected only one Date3 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Bit1) == 1, "Expected only one Bit1 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Bit2) == 1, "Expected only one Bit2 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Bit3) == 1, "Expected only one Bit3 InstanceVariable")
                .Evaluate(instanceVariables.Count(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.AvailableItems) == 1, "Expected only one AvailableItems InstanceVariable");

            // First cannot throw here, because the checks above guarantee exactly one record per
            // key. Each key is read from the column that matches its kind: TxValue, FlValue,
            // NrValue, DtValue or BitValue.
            var paramUserListCode = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.UserListCode).TxValue;
            // The two code keys are passed to the value unchanged, with no sentinel mapping, so a
            // null or empty code stays as read.
            var paramUserListItemCode = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.UserListItemCode).TxValue;
            // Text keys read TxValue and, like the codes, are not mapped to null, so only numeric,
            // integer, date and bit values can become null below.
            var paramText1 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Text1).TxValue;
            var paramText2 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Text2).TxValue;
            var paramText3 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Text3).TxValue;
            // Numeric keys read FlValue, and the later test against Double.MinValue is an exact
            // equality, so only that exact stored value counts as unset. For example, -1.5 or 0.0
            // is kept as a value.
            var paramNumeric1 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Numeric1).FlValue;
            var paramNumeric2 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Numeric2).FlValue;
            var paramNumeric3 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Numeric3).FlValue;
            // Integer keys read NrValue, and only a stored Int32.MinValue becomes null later. For
            // example, a stored 0 or -1 stays as an integer value.
            var paramInteger1 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Integer1).NrValue;
            var paramInteger2 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Integer2).NrValue;
            var paramInteger3 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Integer3).NrValue;
            // Date keys read DtValue, and only DateTime.MinValue itself becomes null. Any later
            // date, even the day after, is kept.
            var paramDate1 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Date1).DtValue;
            var paramDate2 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Date2).DtValue;
            var paramDate3 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Date3).DtValue;
            // Bits have no sentinel value. Instead, the ternary below parses as (bit || visible) ?
            // bit : null, because || binds tighter than ?:. Tracing it: Bit1 true gives true
            // whatever the visibility; false with IsVisibleBit1 true gives false; false with
            // IsVisibleBit1 false gives null. So a false bit is kept only when the describer marks
            // it visible.
            var paramBit1 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Bit1).BitValue;
            // Bit2 follows the same rule as Bit1 but uses IsVisibleBit2.
            var paramBit2 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Bit2).BitValue;
            // Bit3 follows the same rule but uses IsVisibleBit3.
            var paramBit3 = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Bit3).BitValue;
            // AvailableItems also reads BitValue, but it goes to the value as a plain Boolean with
            // no visibility test. A false here stays false and is never turned into null.
            var paramAvailableItems = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.AvailableItems).BitValue;

            // Stored minimum values stand for an unset value and become null. For example, a
            // Numeric1 of Double.MinValue gives null, and an Integer2 of Int32.MinValue gives
            // null. Any other value, including 0, is kept.
            var value = new UserListSearcherItemValue(paramUserListCode,
                                                      paramUserListItemCode,
                                                      paramText1,
                                                      paramText2,
                                                      paramText3,
                                                      paramNumeric1 == Double.MinValue ? (Double?)null : paramNumeric1,
                                                      paramNumeric2 == Double.MinValue ? (Double?)null : paramNumeric2,
                                                      paramNumeric3 == Double.MinValue ? (Double?)null : paramNumeric3,
                                                      paramInteger1 == Int32.MinValue ? (Int32?)null : paramInteger1,
                                                      paramInteger2 == Int32.MinValue ? (int?)null : paramInteger2,
                                                      paramInteger3 == Int32.MinValue ? (Int32?)null : paramInteger3,
                                                      paramDate1 == DateTime.MinValue ? (DateTime?)null : paramDate1,
                                                      paramDate2 == DateTime.MinValue ? (DateTime?)null : paramDate2,
                                                      paramDate3 == DateTime.MinValue ? (DateTime?)null : paramDate3,
                                                      paramBit1 || _VariableDescriber.UserListSearcherParamsVisibility.IsVisibleBit1 ? paramBit1 : (Boolean?)null,
                                                      paramBit2 || _VariableDescriber.UserListSearcherParamsVisibility.IsVisibleBit2 ? paramBit2 : (Boolean?)null,
                                                      paramBit3 || _VariableDescriber.UserListSearcherParamsVisibility.IsVisibleBit3 ? paramBit3 : (Boolean?)null,
                                                      paramAvailableItems);

            // All records share one PrIndex after the checks, so the first record's value is the
            // item's position.
            return new UserListSearcherItem(_VariableDescriber, value, instanceVariables.First().PrIndex);
        }

        /// <summary>
        /// Set once in the constructor after validation, and passed to every item either overload
        /// creates. Its ids, input and value types and bit visibility also drive the record checks
        /// and the bit-to-null rule in the record overload.
        /// </summary>
        private readonly IUserListSearcherVariableDescriber _VariableDescriber;
    }
}
