/*
 * Turns a user-list row edited during a workflow step into the version to be saved, following the
 * step's write settings for that list. The constructor ties the manager to one step, which must
 * belong to the model session's open transaction. GetUpdatedUserListValuesContainer then looks up
 * the step's definition for the row's alias. Depending on that definition, it clears the row's
 * values, keeps them, or recomputes them. Recomputing copies variable values from the step's data
 * container into the matching columns, converting each to the column's type, and then rejects the
 * row if any configured mandatory column is still empty. Every path that returns gives back a
 * clone rather than the argument itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelStep.UsersLists;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.Workflow;
using Conditions;
using static Conditions.Condition;

namespace ValvaRex.Workflow.State
{
    internal class UserListSaveManager : IUserListSaveManager
    {
        /// <summary>
        /// The step whose user-list definitions drive the save; the constructor checks that it is
        /// part of the session's active transaction.
        /// </summary>
        private readonly ICommonStep _Step;
        private readonly ValvaRex.Workflow.Session.IModelSession _ModelSession;
        private readonly IReadOnlyStepNavigator _Navigator;
        /// <summary>
        /// The user and the center feed the data container builder; the center's IdCenter also
        /// scopes the field lookup.
        /// </summary>
        private readonly IUser _User;
        private readonly ICenter _Center;
        /// <summary>
        /// Supplies the fields configured for a user list in a center, which map user-defined
        /// column names to physical columns.
        /// </summary>
        private readonly IUserListFieldsRepository _UserListFieldsRepository;

        public UserListSaveManager(
            ICommonStep step,
            ValvaRex.Workflow.Session.IModelSession modelSession,
            IReadOnlyStepNavigator navigator,
            IUser user,
            ICenter center,
            IUserListFieldsRepository userListFieldsRepository)
        {
            Requires(step, nameof(step)).IsNotNull();
            Requires(modelSession, nameof(modelSession)).IsNotNull();
            Requires(navigator, nameof(navigator)).IsNotNull();
            Requires(user, nameof(user)).IsNotNull();
            Requires(center, nameof(center)).IsNotNull();
            Requires(userListFieldsRepository, nameof(userListFieldsRepository)).IsNotNull();
            // Both transaction checks raise ArgumentException, so a closed transaction or a step
            // outside it is reported as a bad argument.
            Requires(modelSession, nameof(modelSession)).WithExceptionOnFailure<ArgumentException>().Evaluate(modelSession.TransactionOpen);
            // The describer is tried as a plain step describer and otherwise treated as a repeater
            // step describer, so the matching ActiveTransactionContainsStep overload is used.
            Requires(step, nameof(step)).WithExceptionOnFailure<ArgumentException>().Evaluate(
                step.StepDescriber is Describers.IStepDescriber
                ? modelSession.ActiveTransactionContainsStep(step.StepDescriber as Describers.IStepDescriber)
                : modelSession.ActiveTransactionContainsStep(step.StepDescriber as Describers.IRepeaterStepDescriber));

            this._Step = step;
            this._ModelSession = modelSession;
            this._Navigator = navigator;
            this._User = user;
            this._Center = center;
            this._UserListFieldsRepository = userListFieldsRepository;
        }

        public async Task<IUserListValuesContainer> GetUpdatedUserListValuesContainer(IUserListValuesContainer userListValueContainer)
        {
            Requires(userListValueContainer, nameof(userListValueContainer)).IsNotNull();
            // The transaction may have closed since construction, so it is checked again, this
            // time raising InvalidOperationException.
            Requires(_ModelSession, nameof(_ModelSession)).WithExceptionOnFailure<InvalidOperationException>().Evaluate(_ModelSession.TransactionOpen);

            // The null-conditional lookups give null when the step has no user-list definitions or
            // none with this alias. If several definitions share the alias, the first one wins.
            var stepUserListDefinition = _Step.StepDescriber.UserListsDefinitions?.StepUserList?.FirstOrDefault(u => u.Alias == userListValueContainer.Alias);

            if (stepUserListDefinition == null)
                return userListValueContainer.Clone();

            // Built from the steps before this one, their variable describers and the current
            // step; it holds the variable values that the InsertOrUpdate path copies into columns.
            var dataContainer = new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel())
                .CreateForUserListSave(_Navigator.GetPreviousSteps(_Step.Id), _Navigator.GetPreviousStepsVariableDescribers(_Step.Id), _Step);

            if (stepUserListDefinition.UserListWriteSettings != null)
            {
                switch (stepUserListDefinition.UserListWriteSettings.ChangeAction)
                {
                    // Ignore clears every value column in the copy: the three bit columns become
                    // false, and all dates, integers, doubles and texts become null. Only
                    // IsEnabled is carried over.
                    case InstanceUsersListChangeAction.Ignore:

                        return userListValueContainer.Clone(
                            newBit1: false,
                            newBit2: false,
                            newBit3: false,
                            newDate1: null,
                            newDate2: null,
                            newDate3: null,
                            newInt1: null,
                            newInt2: null,
                            newInt3: null,
                            newDouble1: null,
                            newDouble2: null,
                            newDouble3: null,
                            newText1: null,
                            newText2: null,
                            newText3: null,
                            newIsEnabled: userListValueContainer.IsEnabled.Value);

                    // Overwrite keeps the row as the caller edited it, copying each column's
                    // current value into the clone.
                    case InstanceUsersListChangeAction.Overwrite:

                        return userListValueContainer.Clone(
                            newBit1: userListValueContainer.Bit1.Value,
                            newBit2: userListValueContainer.Bit2.Value,
                            newBit3: userListValueContainer.Bit3.Value,
                            newDate1: userListValueContainer.Date1.Value,
                            newDate2: userListValueContainer.Date2.Value,
                            newDate3: userListValueContainer.Date3.Value,
                            newInt1: userListValueContainer.Integer1.Value,
                            newInt2: userListValueContainer.Integer2.Value,
                            newInt3: userListValueContainer.Integer3.Value,
                            newDouble1: userListValueContainer.Numeric1.Value,
                            newDouble2: userListValueContainer.Numeric2.Value,
                            newDouble3: userListValueContainer.Numeric3.Value,
                            newText1: userListValueContainer.Text1.Value,
                            newText2: userListValueContainer.Text2.Value,
                            newText3: userListValueContainer.Text3.Value,
                            newIsEnabled: userListValueContainer.IsEnabled.Value);

                    // InsertOrUpdate recomputes the columns from the step's variables and checks
                    // mandatory fields before cloning.
                    case InstanceUsersListChangeAction.InsertOrUpdate:

                        return await SaveUserListValuesInternal(userListValueContainer, dataContainer, stepUserListDefinition.UserListWriteSettings);

                    // Any other change action is rejected.
                    default:
                        throw new NotSupportedException();
                }
            }
            else
            {
                // Without write settings the row is returned as it is.
                return userListValueContainer.Clone();
            }
        }

        private async Task<IUserListValuesContainer> SaveUserListValuesInternal(IUserListValuesContainer userListValueContainer, DataContainer dataContainer, UserListWriteSettings writeSettings)
        {
            // The repository call is synchronous, so it runs on the thread pool and is awaited. It
            // returns the fields defined for this list code in the current center.
            var userListFields = (await Task.Run(() => _UserListFieldsRepository.GetUserListFields(userListValueContainer.UserListCode, _Center.IdCenter)));

            // Reflection over the interface's own declared properties picks out every property
            // whose type implements IUserListColumnValue and reads it from the container. The
            // query is lazy, so it is evaluated again both in the join below and in the mandatory
            // check.
            var userListColumns = typeof(IUserListValuesContainer).GetTypeInfo().DeclaredProperties
                    .Where(f => typeof(IUserListColumnValue).GetTypeInfo().IsAssignableFrom(f.PropertyType.GetTypeInfo()))
                    .Select(f => (IUserListColumnValue)f.GetValue(userListValueContainer));

            // Each variable is flattened into one row per keyed value. That row is inner-joined to
            // the columns bound to the same variable name and key, with keys compared as ValvaRex
            // value strings. The result is then joined to the configured field whose CdFieldUser
            // equals the column's user-defined name, which gives the physical field. For example,
            // a column bound to variable X with key K gets a value only if X has a value under K
            // and the column's name is configured for this list.
            var values =
                dataContainer.Variables.SelectMany(d => d.Values, (d, v) => new
                {
                    VariableName = d.CdName,
                    KeyTypeName = v.Key.GetValvaRexValue(),
                    Value = v.Value
                })
                .Join(userListColumns.Where(u => u.VariableKey != null),
                v => new { VariableName = v.VariableName, VariableKey = v.KeyTypeName },
                u => new { VariableName = u.VariableName, VariableKey = u.VariableKey.Value.GetValvaRexValue() },
                (v, u) => new { Value = v.Value, UserListColumnValue = u })

                .Join(userListFields,
                f => f.UserListColumnValue.UserDefinedName,
                u => u.CdFieldUser,
                (f, u) => new { Value = f.Value, UserListColumnValue = f.UserListColumnValue, FieldName = u.CdFieldTable.AsValvaRexValue<UsersListsFields>() });

            // Rows are applied in join order. If several rows target one column, the last one wins
            // for absolute assignment, while incremental assignment adds them all.
            foreach (var value in values)
            {
                // A CdFieldTable that does not parse to a UsersListsFields value leaves the column
                // untouched.
                if (value.FieldName != null)
                {
                    try
                    {
                        // Each case casts the column to UserListColumnValue of the field's type; a
                        // column of another type throws InvalidCastException, which is handled
                        // below.
                        switch (value.FieldName.Value)
                        {
                            // Convert.ToBoolean turns a null value into false, so a bit column
                            // never receives null.
                            case UsersListsFields.Bit1:
                            case UsersListsFields.Bit2:
                            case UsersListsFields.Bit3:

                                ((UserListColumnValue<bool>)value.UserListColumnValue).Value = Convert.ToBoolean(value.Value);

                                break;

                            // A null value clears the date; a string that is not a valid date
                            // raises FormatException.
                            case UsersListsFields.Date1:
                            case UsersListsFields.Date2:
                            case UsersListsFields.Date3:

                                ((UserListColumnValue<DateTime?>)value.UserListColumnValue).Value = value.Value == null ? (DateTime?)null : Convert.ToDateTime(value.Value);

                                break;

                            case UsersListsFields.Integer1:
                            case UsersListsFields.Integer2:
                            case UsersListsFields.Integer3:

                                var integerUserListColumnValue = (UserListColumnValue<int?>)value.UserListColumnValue;

                                // Absolute replaces the stored integer with the variable's value,
                                // null included.
                                if (value.UserListColumnValue.AssignmentRule == UsersListsAssignmentsRules.Absolute)
                                {
                                    integerUserListColumnValue.Value = value.Value == null ? (int?)null : Convert.ToInt32(value.Value);

                                    break;
                                }

                                // Incremental adds to the current value, treating a missing
                                // current value or a null variable value as 0: stored 5 plus
                                // variable 3 gives 8, and stored null plus 3 gives 3.
                                if (value.UserListColumnValue.AssignmentRule == UsersListsAssignmentsRules.Incremental)
                                {
                                    integerUserListColumnValue.Value = integerUserListColumnValue.Value.GetValueOrDefault() + Convert.ToInt32(value.Value ?? 0);

                                    break;
                                }

                                // Any other assignment rule leaves the integer column as it was.
                                break;

                            case UsersListsFields.Numeric1:
                            case UsersListsFields.Numeric2:
                            case UsersListsFields.Numeric3:

                                var doubleUserListColumnValue = (UserListColumnValue<double?>)value.UserListColumnValue;

                                // Absolute replaces the stored double with the variable's value,
                                // null included.
                                if (value.UserListColumnValue.AssignmentRule == UsersListsAssignmentsRules.Absolute)
                                {
                                    doubleUserListColumnValue.Value = value.Value == null ? (double?)null : Convert.ToDouble(value.Value);

                                    break;
                                }

                                if (value.UserListColumnValue.AssignmentRule == UsersListsAssignmentsRules.Incremental)
                                {
                                    // Incremental adds in the same way as for integers: stored 1.5
                                    // plus variable 2 gives 3.5.
                                    doubleUserListColumnValue.Value = doubleUserListColumnValue.Value.GetValueOrDefault() + Convert.ToDouble(value.Value ?? 0);

                                    break;
                                }

                                // Any other assignment rule leaves the numeric column as it was.
                                break;

                            // A null value stays null; any other value is stored as its string
                            // form.
                            case UsersListsFields.Text1:
                            case UsersListsFields.Text2:
                            case UsersListsFields.Text3:

                                ((UserListColumnValue<string>)value.UserListColumnValue).Value = value.Value == null ? null : Convert.ToString(value.Value);

                                break;

                        }
                    }
                    catch (InvalidCastException e)
                    {
                        // Cast, format and overflow failures are each rethrown as one association
                        // exception. It names the list, the row, the variable, its key and the
                        // column, and keeps the original exception as its inner exception.
                        throw new WorkflowUserListVariableAssociationException(
                            userListValueContainer.UserListCode,
                            userListValueContainer.UserListValuesCode,
                            value.UserListColumnValue.VariableName,
                            value.UserListColumnValue.VariableKey.Value,
                            value.UserListColumnValue.UserDefinedName,
                            e);
                    }
                    catch (FormatException e)
                    {
                        throw new WorkflowUserListVariableAssociationException(
                            userListValueContainer.UserListCode,
                            userListValueContainer.UserListValuesCode,
                            value.UserListColumnValue.VariableName,
                            value.UserListColumnValue.VariableKey.Value,
                            value.UserListColumnValue.UserDefinedName,
                            e);
                    }
                    catch (OverflowException e)
                    {
                        throw new WorkflowUserListVariableAssociationException(
                            userListValueContainer.UserListCode,
                            userListValueContainer.UserListValuesCode,
                            value.UserListColumnValue.VariableName,
                            value.UserListColumnValue.VariableKey.Value,
                            value.UserListColumnValue.UserDefinedName,
                            e);
                    }
                }
            }

            // Only columns whose user-defined name is configured for this list in the center are
            // checked, whether or not a variable was mapped into them.
            var mandatoryUserListFields = from f in userListFields
                                          join u in userListColumns on f.CdFieldUser equals u.UserDefinedName
                                          select u;

            // Keyed by the column's user-defined name, with the bound variable name as the value.
            // Add throws if two configured fields resolve to the same column name.
            var mandatoryFields = new Dictionary<string, string>();

            foreach (var userListColumn in mandatoryUserListFields)
            {
                var mandatoryField = CheckMandatory(userListColumn);

                if (mandatoryField != null)
                    mandatoryFields.Add(mandatoryField.Item1, mandatoryField.Item2);
            }

            // All missing mandatory columns are reported together in one exception, rather than
            // stopping at the first.
            if (mandatoryFields.Count() > 0)
                throw new WorkflowUserListMandatoryFieldsException(userListValueContainer.UserListCode, userListValueContainer.UserListValuesCode, mandatoryFields);

            // As on the other paths, a clone is returned rather than the caller's container.
            return userListValueContainer.Clone();
        }

        /// <summary>
        /// Returns the user-defined name and variable name of a mandatory column that has no value,
        /// and null otherwise. The column's type is read from the first generic argument of its
        /// runtime type, so the column must be a constructed generic such as
        /// UserListColumnValue&lt;int?&gt;.
        /// </summary>
        private Tuple<string, string> CheckMandatory(IUserListColumnValue userListColumnValue)
        {
            // Columns that are not mandatory never count as missing.
            if (userListColumnValue.Mandatory)
            {
                var colType = userListColumnValue.GetType().GetTypeInfo().GenericTypeArguments[0];

                // For text, only null counts as missing. Bool columns hold a non-nullable value
                // and so always pass, and column types not listed here pass as well.
                if (colType == typeof(string))
                {
                    var userListColumnStringValue = userListColumnValue as UserListColumnValue<string>;

                    if (userListColumnStringValue.Value == null)
                        return new Tuple<string, string>(userListColumnStringValue.UserDefinedName, userListColumnStringValue.VariableName);
                }
                else if (colType == typeof(bool))
                {
                }
                else if (colType == typeof(int?))
                {
                    // Integer, numeric and date columns count as missing when their nullable value
                    // has no value.
                    var userListColumnIntegerValue = userListColumnValue as UserListColumnValue<int?>;

                    if (!userListColumnIntegerValue.Value.HasValue)
                        return new Tuple<string, string>(userListColumnIntegerValue.UserDefinedName, userListColumnIntegerValue.VariableName);
                }
                else if (colType == typeof(double?))
                {
                    var userListColumnDecimalValue = userListColumnValue as UserListColumnValue<double?>;

                    if (!userListColumnDecimalValue.Value.HasValue)
                        return new Tuple<string, string>(userListColumnDecimalValue.UserDefinedName, userListColumnDecimalValue.VariableName);
                }
                else if (colType == typeof(DateTime?))
                {
                    var userListColumnDateTimeValue = userListColumnValue as UserListColumnValue<DateTime?>;

                    if (!userListColumnDateTimeValue.Value.HasValue)
                        return new Tuple<string, string>(userListColumnDateTimeValue.UserDefinedName, userListColumnDateTimeValue.VariableName);
                }
            }

            // Reached for columns that are filled or not mandatory.
            return null;
        }
    }
}
