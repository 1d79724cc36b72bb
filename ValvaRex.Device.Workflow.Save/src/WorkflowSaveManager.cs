/*
 * Turns one workflow save request into database rows. The constructor copies the incoming
 * interface data into local DTOs up front and, for user-list changes, works out which list values
 * to add, update or delete. Save converts those DTOs into TaltaTor business objects on its first
 * call. Each DTO is matched to a business class and its fields by reflection, using attributes
 * that name the same table and columns, and that match is cached per table. Save then writes the
 * workflow structure, the instance, its reference, steps, variables and user-list changes, and,
 * unless the workflow is suspended, the list values.
 */
using TaltaTor.Core;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ValvaRex.Device.Workflow.Contracts.Implementations.Attributes;
using ValvaRex.Device.Workflow.Contracts.Implementations.DTO;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Interfaces;
using ValvaRex.Workflow.Contracts.Save;
using Business = TaltaTor.Core.Business;
using TaltaTor.Core.Data;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Device.Workflow.Save
{
    /// <summary>
    /// Holds the data for one save. The mapped DTOs are fixed at construction, and the business
    /// objects built from them are kept after the first Save, so calling Save again writes the same
    /// objects without mapping them again.
    /// </summary>
    public class WorkflowSaveManager
    {
        /// <summary>
        /// DTO copies of the input, built in the constructor and never replaced.
        /// MapToBusinessObjects reads them once to build the matching business-object fields below.
        /// </summary>
        private readonly Instance _Instance;
        private readonly InstanceRef _InstanceRef;
        private readonly List<InstanceStep> _InstanceSteps;
        private readonly List<InstanceVariable> _InstanceVariables;
        private readonly List<InstanceUserListChange> _InstanceUsersListsChanges;
        /// <summary>
        /// Net list values to insert or update: one entry per (UiList, CdUserListValueCode) pair
        /// whose last change is not a Delete.
        /// </summary>
        private readonly List<UserListValuesProperties> _UserListValuesPropertiesToAddOrUpdate;
        /// <summary>
        /// Net list values to remove: one entry per (UiList, CdUserListValueCode) pair whose last
        /// change is a Delete.
        /// </summary>
        private readonly List<UserListValuesProperties> _UserListValuesPropertiesToDelete;
        private readonly long _IdUser;
        private readonly long _IdCenter;
        /// <summary>
        /// When true, Save still writes the instance, steps, variables and change log, but skips
        /// the add, update and delete of the user-list values themselves.
        /// </summary>
        private readonly bool _Suspend;
        private readonly IDb _Db;
        /// <summary>
        /// Keyed by table name. Each value is an anonymous object with BObjectType and FieldsJoin,
        /// read back through dynamic in MapToBusinessObject. Its lifetime is this manager, so each
        /// new manager repeats the reflection scan the first time it meets each table.
        /// </summary>
        private readonly Dictionary<string, object> _FieldsJoinCache;

        /// <summary>
        /// Business objects stay null until MapToBusinessObjects runs. Save uses _BusinessInstance
        /// being null as its sign that mapping has not happened yet.
        /// </summary>
        private Business.Instance _BusinessInstance;
        private Business.InstanceRef _BusinessInstanceRef;
        private List<Business.InstanceStep> _BusinessInstanceSteps;
        private List<Business.InstanceVariable> _BusinessInstanceVariables;
        private List<Business.InstanceUserListChange> _BusinessInstanceUsersListsChanges;
        private List<TaltaTor.Core.Business.UserListValue> _BusinessUserListValueToAddOrUpdate;
        private List<TaltaTor.Core.Business.UserListValue> _BusinessUserListValueToDelete;
        /// <summary>
        /// Carries out every database write in Save. It is built over the same IDb that
        /// MapToBusinessObject uses for foreign-key lookups.
        /// </summary>
        private readonly BObjectDbManager _BObjectDbManager;

        /// <summary>
        /// Does no database work. It copies the request into DTOs and splits the user-list changes
        /// three ways: the full change log, the values to add or update, and the values to delete.
        /// Each of the three reads the same InstanceUsersListsChanges list on its own.
        /// </summary>
        public WorkflowSaveManager(IWorkflowSaveData workflowSaveData, IDb db)
        {
            _Db = db;
            _FieldsJoinCache = new Dictionary<string, object>();

            _Instance = MapInstance(workflowSaveData.Instance);
            _InstanceRef = MapInstanceRef(workflowSaveData.InstanceReference);
            _InstanceSteps = MapInstanceSteps(workflowSaveData.InstanceSteps);
            _InstanceVariables = MapInstanceVariables(workflowSaveData.InstanceVariables);
            _InstanceUsersListsChanges = MapInstanceUsersListsChanges(workflowSaveData.InstanceUsersListsChanges);
            // These two mappings see the same input and use opposite Delete filters, so a given
            // list/value pair ends up in at most one of them.
            _UserListValuesPropertiesToAddOrUpdate = MapUsersListsValuesToAddOrUpdate(workflowSaveData.InstanceUsersListsChanges);
            _UserListValuesPropertiesToDelete = MapUsersListsValuesToDelete(workflowSaveData.InstanceUsersListsChanges);

            _IdUser = workflowSaveData.IdUser;
            _IdCenter = workflowSaveData.IdCenter;
            _Suspend = workflowSaveData.Suspended;
            _BObjectDbManager = new BObjectDbManager(_Db);
        }
        /// <summary>
        /// The order of writes is fixed: the workflow structure merge, then the instance, the
        /// reference, the steps, the variables, the user-list change log, and last the list values.
        /// Every object except the deleted values goes through the same check: if a row with its
        /// key exists it is updated, otherwise it is inserted.
        /// </summary>
        public async Task Save()
        {
            // Mapping is lazy and happens once. It may run SQL lookups for foreign fields, so it
            // is done here and not in the constructor, which cannot await.
            if (_BusinessInstance == null)
            {
                await MapToBusinessObjects();
            }
            // Receives the instance's UiInstance, the user, the center and the full step and
            // variable lists before any row is upserted. This lets it work on the whole structure
            // of this instance first.
            await _BObjectDbManager.MergeDeleteWorkflowStructure(_BusinessInstance.UiInstance, _IdUser, _IdCenter, _BusinessInstanceSteps, _BusinessInstanceVariables);
            // Looks up the row by the object's key and then updates or inserts it. The check and
            // the write are two separate awaited calls.
            if (await _BObjectDbManager.ExistsByKeyAsync(_BusinessInstance))
            {
                await _BObjectDbManager.UpdateAsync(_BusinessInstance);
            }
            else
            {
                await _BObjectDbManager.InsertAsync(_BusinessInstance);
            }
            if (await _BObjectDbManager.ExistsByKeyAsync(_BusinessInstanceRef))
            {
                await _BObjectDbManager.UpdateAsync(_BusinessInstanceRef);
            }
            else
            {
                await _BObjectDbManager.InsertAsync(_BusinessInstanceRef);
            }
            // Steps, variables and changes are written one at a time, in the order they were
            // supplied, with each awaited before the next begins.
            foreach (Business.InstanceStep instanceStep in _BusinessInstanceSteps)
            {
                if (await _BObjectDbManager.ExistsByKeyAsync(instanceStep))
                {
                    await _BObjectDbManager.UpdateAsync(instanceStep);
                }
                else
                {
                    await _BObjectDbManager.InsertAsync(instanceStep);
                }
            }
            foreach (Business.InstanceVariable instanceVariable in _BusinessInstanceVariables)
            {
                if (await _BObjectDbManager.ExistsByKeyAsync(instanceVariable))
                {
                    await _BObjectDbManager.UpdateAsync(instanceVariable);
                }
                else
                {
                    await _BObjectDbManager.InsertAsync(instanceVariable);
                }
            }
            foreach (Business.InstanceUserListChange instanceUserListChange in _BusinessInstanceUsersListsChanges)
            {
                if (await _BObjectDbManager.ExistsByKeyAsync(instanceUserListChange))
                {
                    await _BObjectDbManager.UpdateAsync(instanceUserListChange);
                }
                else
                {
                    await _BObjectDbManager.InsertAsync(instanceUserListChange);
                }
            }
            // When the save is suspended, only the record of the list changes is stored, and the
            // list values themselves are left as they are.
            if (!_Suspend)
            {
                foreach (TaltaTor.Core.Business.UserListValue userListValue in _BusinessUserListValueToAddOrUpdate)
                {
                    if (await _BObjectDbManager.ExistsByKeyAsync(userListValue))
                    {
                        await _BObjectDbManager.UpdateAsync(userListValue);
                    }
                    else
                    {
                        await _BObjectDbManager.InsertAsync(userListValue);
                    }
                }
                // A delete is issued only when the value's key is found. A value already missing
                // is skipped without error.
                foreach (TaltaTor.Core.Business.UserListValue userListValue in _BusinessUserListValueToDelete)
                {
                    if (await _BObjectDbManager.ExistsByKeyAsync(userListValue))
                    {
                        await _BObjectDbManager.DeleteAsync(userListValue);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the instance fields into the concrete Instance DTO, which MapToBusinessObject
        /// takes as an ISaveableDTO.
        /// </summary>
        private Instance MapInstance(IInstance instance)
            => new Instance(
                    instance.UiInstance,
                    instance.IdModelRev,

                    instance.DtBegin,
                    instance.DtEnd,

                    instance.CdStatus,

                    instance.IdStepLastDone,
                    instance.IdStepNext,
                    instance.IdUsOperator);
        /// <summary>
        /// Copies the reference name, its value type code and each typed value slot. Every slot is
        /// passed as it is, whichever one the type code selects.
        /// </summary>
        private InstanceRef MapInstanceRef(IInstanceRef instanceRef)
            => new InstanceRef(
                    instanceRef.UiInstance,

                    instanceRef.CdName,
                    instanceRef.CdValueType,

                    instanceRef.TxValue,
                    instanceRef.FlValue,
                    instanceRef.DtValue,
                    instanceRef.NrValue,
                    instanceRef.UiValue,
                    instanceRef.ImValue,
                    instanceRef.BitValue);
        /// <summary>
        /// Maps the steps one for one and keeps their input order. An empty input gives an empty
        /// list, and Save then writes no steps.
        /// </summary>
        private List<InstanceStep> MapInstanceSteps(IReadOnlyList<IInstanceStep> instanceSteps)
        {
            List<InstanceStep> mappedInstanceSteps = new();

            for (int i = 0; i < instanceSteps.Count; i++)
            {
                mappedInstanceSteps.Add(new InstanceStep(
                                            instanceSteps[i].UiInstance,

                                            instanceSteps[i].IdModelRev,

                                            instanceSteps[i].IdStep,
                                            instanceSteps[i].IdUsStep,

                                            instanceSteps[i].DtStep,

                                            instanceSteps[i].PrOrder,

                                            instanceSteps[i].CdAction,
                                            instanceSteps[i].CdStatus));
            }

            return mappedInstanceSteps;
        }
        /// <summary>
        /// Maps the variables one for one, keeping each value slot along with the index, row and
        /// step it belongs to.
        /// </summary>
        private List<InstanceVariable> MapInstanceVariables(IReadOnlyList<IInstanceVariable> instanceVariables)
        {
            List<InstanceVariable> mappedInstanceVariables = new();

            for (int i = 0; i < instanceVariables.Count; i++)
            {
                mappedInstanceVariables.Add(new InstanceVariable(
                                            instanceVariables[i].UiInstance,

                                            instanceVariables[i].IdModelRev,
                                            instanceVariables[i].IdVariable,
                                            instanceVariables[i].PrIndex,

                                            instanceVariables[i].PrRow,
                                            instanceVariables[i].IdStep,

                                            instanceVariables[i].CdName,
                                            instanceVariables[i].CdVarKey,
                                            instanceVariables[i].CdValueType,

                                            instanceVariables[i].TxValue,
                                            instanceVariables[i].FlValue,
                                            instanceVariables[i].DtValue,
                                            instanceVariables[i].NrValue,
                                            instanceVariables[i].UiValue,
                                            instanceVariables[i].ImValue,
                                            instanceVariables[i].BitValue));
            }
            return mappedInstanceVariables;
        }
        /// <summary>
        /// Unlike the value lists, this keeps every change record with no grouping, so repeated
        /// changes to the same list value are each stored. Each record carries previous and current
        /// values, the assignment rule and the variable namespace, name and key for every text,
        /// numeric, integer, bit, date and enabled slot.
        /// </summary>
        private List<InstanceUserListChange> MapInstanceUsersListsChanges(IReadOnlyList<IInstanceUserListChange> instanceUsersListsChanges)
        {
            List<InstanceUserListChange> mappedInstanceUsersListsChanges = new();

            for (int i = 0; i < instanceUsersListsChanges.Count; i++)
            {
                mappedInstanceUsersListsChanges.Add(new InstanceUserListChange(
                                            instanceUsersListsChanges[i].UiInstance,

                                            instanceUsersListsChanges[i].IdStep,
                                            instanceUsersListsChanges[i].PrIndex,
                                            instanceUsersListsChanges[i].TxAlias,

                                            instanceUsersListsChanges[i].UiList,
                                            instanceUsersListsChanges[i].CdUserListCodeLog,
                                            instanceUsersListsChanges[i].CdUserListValueCode,

                                            instanceUsersListsChanges[i].ChangeAction,

                                            instanceUsersListsChanges[i].Text1Previous,
                                            instanceUsersListsChanges[i].Text1Current,

                                            instanceUsersListsChanges[i].CdText1AssignmentRule,

                                            instanceUsersListsChanges[i].TxText1VariableNamespace,
                                            instanceUsersListsChanges[i].TxText1VariableName,
                                            instanceUsersListsChanges[i].TxText1VariableKey,

                                            instanceUsersListsChanges[i].Text2Previous,
                                            instanceUsersListsChanges[i].Text2Current,

                                            instanceUsersListsChanges[i].CdText2AssignmentRule,

                                            instanceUsersListsChanges[i].TxText2VariableNamespace,
                                            instanceUsersListsChanges[i].TxText2VariableName,
                                            instanceUsersListsChanges[i].TxText2VariableKey,

                                            instanceUsersListsChanges[i].Text3Previous,
                                            instanceUsersListsChanges[i].Text3Current,

                                            instanceUsersListsChanges[i].CdText3AssignmentRule,

                                            instanceUsersListsChanges[i].TxText3VariableNamespace,
                                            instanceUsersListsChanges[i].TxText3VariableName,
                                            instanceUsersListsChanges[i].TxText3VariableKey,

                                            instanceUsersListsChanges[i].Numeric1Previous,
                                            instanceUsersListsChanges[i].Numeric1Current,

                                            instanceUsersListsChanges[i].CdNumeric1AssignmentRule,

                                            instanceUsersListsChanges[i].TxNumeric1VariableNamespace,
                                            instanceUsersListsChanges[i].TxNumeric1VariableName,
                                            instanceUsersListsChanges[i].TxNumeric1VariableKey,

                                            instanceUsersListsChanges[i].Numeric2Previous,
                                            instanceUsersListsChanges[i].Numeric2Current,

                                            instanceUsersListsChanges[i].CdNumeric2AssignmentRule,

                                            instanceUsersListsChanges[i].TxNumeric2VariableNamespace,
                                            instanceUsersListsChanges[i].TxNumeric2VariableName,
                                            instanceUsersListsChanges[i].TxNumeric2VariableKey,

                                            instanceUsersListsChanges[i].Numeric3Previous,
                                            instanceUsersListsChanges[i].Numeric3Current,

                                            instanceUsersListsChanges[i].CdNumeric3AssignmentRule,

                                            instanceUsersListsChanges[i].TxNumeric3VariableNamespace,
                                            instanceUsersListsChanges[i].TxNumeric3VariableName,
                                            instanceUsersListsChanges[i].TxNumeric3VariableKey,

                                            instanceUsersListsChanges[i].Integer1Previous,
                                            instanceUsersListsChanges[i].Integer1Current,

                                            instanceUsersListsChanges[i].CdInteger1AssignmentRule,

                                            instanceUsersListsChanges[i].TxInteger1VariableNamespace,
                                            instanceUsersListsChanges[i].TxInteger1VariableName,
                                            instanceUsersListsChanges[i].TxInteger1VariableKey,

                                            instanceUsersListsChanges[i].Integer2Previous,
                                            instanceUsersListsChanges[i].Integer2Current,

                                            instanceUsersListsChanges[i].CdInteger2AssignmentRule,

                                            instanceUsersListsChanges[i].TxInteger2VariableNamespace,
                                            instanceUsersListsChanges[i].TxInteger2VariableName,
                                            instanceUsersListsChanges[i].TxInteger2VariableKey,

                                            instanceUsersListsChanges[i].Integer3Previous,
                                            instanceUsersListsChanges[i].Integer3Current,

                                            instanceUsersListsChanges[i].CdInteger3AssignmentRule,

                                            instanceUsersListsChanges[i].TxInteger3VariableNamespace,
                                            instanceUsersListsChanges[i].TxInteger3VariableName,
                                            instanceUsersListsChanges[i].TxInteger3VariableKey,

                                            instanceUsersListsChanges[i].Bit1Previous,
                                            instanceUsersListsChanges[i].Bit1Current,

                                            instanceUsersListsChanges[i].CdBit1AssignmentRule,

                                            instanceUsersListsChanges[i].TxBit1VariableNamespace,
                                            instanceUsersListsChanges[i].TxBit1VariableName,
                                            instanceUsersListsChanges[i].TxBit1VariableKey,

                                            instanceUsersListsChanges[i].Bit2Previous,
                                            instanceUsersListsChanges[i].Bit2Current,

                                            instanceUsersListsChanges[i].CdBit2AssignmentRule,

                                            instanceUsersListsChanges[i].TxBit2VariableNamespace,
                                            instanceUsersListsChanges[i].TxBit2VariableName,
                                            instanceUsersListsChanges[i].TxBit2VariableKey,

                                            instanceUsersListsChanges[i].Bit3Previous,
                                            instanceUsersListsChanges[i].Bit3Current,

                                            instanceUsersListsChanges[i].CdBit3AssignmentRule,

                                            instanceUsersListsChanges[i].TxBit3VariableNamespace,
                                            instanceUsersListsChanges[i].TxBit3VariableName,
                                            instanceUsersListsChanges[i].TxBit3VariableKey,

                                            instanceUsersListsChanges[i].Date1Previous,
                                            instanceUsersListsChanges[i].Date1Current,

                                            instanceUsersListsChanges[i].CdDate1AssignmentRule,

                                            instanceUsersListsChanges[i].TxDate1VariableNamespace,
                                            instanceUsersListsChanges[i].TxDate1VariableName,
                                            instanceUsersListsChanges[i].TxDate1VariableKey,

                                            instanceUsersListsChanges[i].Date2Previous,
                                            instanceUsersListsChanges[i].Date2Current,

                                            instanceUsersListsChanges[i].CdDate2AssignmentRule,

                                            instanceUsersListsChanges[i].TxDate2VariableNamespace,
                                            instanceUsersListsChanges[i].TxDate2VariableName,
                                            instanceUsersListsChanges[i].TxDate2VariableKey,

                                            instanceUsersListsChanges[i].Date3Previous,
                                            instanceUsersListsChanges[i].Date3Current,

                                            instanceUsersListsChanges[i].CdDate3AssignmentRule,

                                            instanceUsersListsChanges[i].TxDate3VariableNamespace,
                                            instanceUsersListsChanges[i].TxDate3VariableName,
                                            instanceUsersListsChanges[i].TxDate3VariableKey,

                                            instanceUsersListsChanges[i].IsEnabledPrevious,
                                            instanceUsersListsChanges[i].IsEnabledCurrent,

                                            instanceUsersListsChanges[i].CdIsEnabledAssignmentRule,

                                            instanceUsersListsChanges[i].TxIsEnabledVariableNamespace,
                                            instanceUsersListsChanges[i].TxIsEnabledVariableName,
                                            instanceUsersListsChanges[i].TxIsEnabledVariableKey));
            }

            return mappedInstanceUsersListsChanges;
        }

        /// <summary>
        /// Reduces the change log to the final state of each list value, keeping only those whose
        /// last action is not Delete, built from the Current side of each slot.
        /// </summary>
        private List<UserListValuesProperties> MapUsersListsValuesToAddOrUpdate(IReadOnlyList<IInstanceUserListChange> instanceUsersListsChanges)
        {
            // Each change is paired with its position so that "last" can be chosen by input order
            // after grouping.
            List<(int, IInstanceUserListChange)> tuples = new List<(int, IInstanceUserListChange)>();

            for (int i = 0; i < instanceUsersListsChanges.Count; i++)
            {
                tuples.Add((i, instanceUsersListsChanges[i]));
            }

            // The anonymous-type key compares UiList and value code by value. Each group keeps the
            // change with the highest index. For example, with changes 0:(A,X,Add), 1:(A,X,Delete)
            // and 2:(A,Y,Update), group (A,X) keeps index 1, a Delete, which is filtered out here,
            // while group (A,Y) keeps index 2 and is returned.
            var result = tuples.GroupBy(i => new
                                                {
                                                    UiList = i.Item2.UiList, 
                                                    CdValue = i.Item2.CdUserListValueCode
                                                })
                               .Select(g => g.OrderByDescending(i => i.Item1)
                                             .First().Item2)
                               .Where(i => i.ChangeAction != InstanceUsersListChangeAction.Delete.GetValvaRexValue())
                               .Select(i => new UserListValuesProperties(
                                            userListUi   : i.UiList,
                                            userListCode : i.CdUserListCodeLog,
                                            value        : i.CdUserListValueCode,
                                            text1        : i.Text1Current,
                                            text2        : i.Text2Current,
                                            text3        : i.Text3Current,
                                            numeric1     : i.Numeric1Current,
                                            numeric2     : i.Numeric2Current,
                                            numeric3     : i.Numeric3Current,
                                            integer1     : i.Integer1Current,
                                            integer2     : i.Integer2Current,
                                            integer3     : i.Integer3Current,
                                            bit1         : i.Bit1Current,
                                            bit2         : i.Bit2Current,
                                            bit3         : i.Bit3Current,
                                            date1        : i.Date1Current,
                                            date2        : i.Date2Current,
                                            date3        : i.Date3Current,
                                            isEnabled    : i.IsEnabledCurrent))
                               .ToList();

            return result;
        }
        /// <summary>
        /// Same grouping as the add/update mapping but with the filter reversed. In the example
        /// above, only (A,X) is returned, built from the Current values of its Delete change.
        /// </summary>
        private List<UserListValuesProperties> MapUsersListsValuesToDelete(IReadOnlyList<IInstanceUserListChange> instanceUsersListsChanges)
        {
            List<(int, IInstanceUserListChange)> tuples = new List<(int, IInstanceUserListChange)>();

            for (int i = 0; i < instanceUsersListsChanges.Count; i++)
            {
                tuples.Add((i, instanceUsersListsChanges[i]));
            }

            // Only the latest change per (UiList, value code) counts. A value that is deleted and
            // then added again later in the same log is therefore not deleted.
            var result = tuples.GroupBy(i => new
                                                {
                                                    UiList = i.Item2.UiList,
                                                    CdValue = i.Item2.CdUserListValueCode
                                                })
                               .Select(g => g.OrderByDescending(i => i.Item1)
                                             .First().Item2)
                               .Where(i => i.ChangeAction == InstanceUsersListChangeAction.Delete.GetValvaRexValue())
                               .Select(i => new UserListValuesProperties(
                                            userListUi: i.UiList,
                                            userListCode: i.CdUserListCodeLog,
                                            value: i.CdUserListValueCode,
                                            text1: i.Text1Current,
                                            text2: i.Text2Current,
                                            text3: i.Text3Current,
                                            numeric1: i.Numeric1Current,
                                            numeric2: i.Numeric2Current,
                                            numeric3: i.Numeric3Current,
                                            integer1: i.Integer1Current,
                                            integer2: i.Integer2Current,
                                            integer3: i.Integer3Current,
                                            bit1: i.Bit1Current,
                                            bit2: i.Bit2Current,
                                            bit3: i.Bit3Current,
                                            date1: i.Date1Current,
                                            date2: i.Date2Current,
                                            date3: i.Date3Current,
                                            isEnabled: i.IsEnabledCurrent))
                               .ToList();

            return result;
        }

        /// <summary>
        /// Converts every DTO list, in the same order, into the business-object fields that Save
        /// writes. Each conversion is awaited in turn because it may run a database lookup.
        /// </summary>
        private async Task MapToBusinessObjects()
        {
            // The `as` cast gives null, and does not throw, if the cached business type for that
            // table is not the expected class.
            _BusinessInstance = await MapToBusinessObject(_Instance) as Business.Instance;
            _BusinessInstanceRef = await MapToBusinessObject(_InstanceRef) as Business.InstanceRef;
            _BusinessInstanceSteps = new List<Business.InstanceStep>();
            // Each new list replaces any earlier one, so the business lists always match the DTO
            // lists index for index.
            for (int i = 0; i < _InstanceSteps.Count; i++)
            {
                _BusinessInstanceSteps.Add(await MapToBusinessObject(_InstanceSteps[i]) as Business.InstanceStep);
            }
            _BusinessInstanceVariables = new List<Business.InstanceVariable>();
            for (int i = 0; i < _InstanceVariables.Count; i++)
            {
                _BusinessInstanceVariables.Add(await MapToBusinessObject(_InstanceVariables[i]) as Business.InstanceVariable);
            }
            _BusinessInstanceUsersListsChanges = new List<Business.InstanceUserListChange>();
            for (int i = 0; i < _InstanceUsersListsChanges.Count; i++)
            {
                _BusinessInstanceUsersListsChanges.Add(await MapToBusinessObject(_InstanceUsersListsChanges[i]) as Business.InstanceUserListChange);
            }
            _BusinessUserListValueToAddOrUpdate = new List<Business.UserListValue>();
            for (int i = 0; i < _UserListValuesPropertiesToAddOrUpdate.Count; i++)
            {
                _BusinessUserListValueToAddOrUpdate.Add(await MapToBusinessObject(_UserListValuesPropertiesToAddOrUpdate[i]) as Business.UserListValue);
            }
            _BusinessUserListValueToDelete = new List<Business.UserListValue>();
            for (int i = 0; i < _UserListValuesPropertiesToDelete.Count; i++)
            {
                _BusinessUserListValueToDelete.Add(await MapToBusinessObject(_UserListValuesPropertiesToDelete[i]) as Business.UserListValue);
            }
        }

        /// <summary>
        /// Builds one business object from a DTO. The DTO's TableMappingAttribute names the table,
        /// the cached join for that table gives the business type and the field pairs, and each
        /// paired value is read, resolved through a foreign lookup when one is configured,
        /// converted to the field's type and stored.
        /// </summary>
        private async Task<TaltaTor.Core.Data.BObject> MapToBusinessObject(ISaveableDTO dto)
        {
            Type dtoType = dto.GetType();
            // Read from the runtime type, so the concrete DTO class must carry the attribute, and
            // its TableName is used straight away.
            TableMappingAttribute tableMappingAttribute = dtoType.GetCustomAttribute<TableMappingAttribute>();

            // The cache is keyed only by table name, so two DTO types naming the same table share
            // whichever join was built first.
            if (!_FieldsJoinCache.ContainsKey(tableMappingAttribute.TableName))
            {
                CacheFieldsJoin(dtoType, tableMappingAttribute.TableName);
            }

            // Creates the business object through its parameterless constructor. The dynamic
            // access reads the anonymous cache entry that CacheFieldsJoin stored.
            var bObjectInstance = Activator.CreateInstance(((dynamic)_FieldsJoinCache[tableMappingAttribute.TableName]).BObjectType) as TaltaTor.Core.Data.BObject;

            // Only fields that matched a DTO property are set. Every other field keeps the default
            // given by the business object's constructor.
            foreach (var fieldJoin in ((dynamic)_FieldsJoinCache[tableMappingAttribute.TableName]).FieldsJoin)
            {
                object value = null;

                // A field with a foreign table stores a looked-up value and not the DTO's own
                // value. The DTO property supplies the value to search for in the foreign table.
                if (fieldJoin.ForeignTable != null)
                {
                    object foreignJoinValue = fieldJoin.DTOPropertyInfo.GetValue(dto);
                    // Builds SELECT ForeignJoinField FROM ForeignTable WHERE ForeignField = value,
                    // with the DTO value formatted by QueryFormatUtility.Q. The table and column
                    // names come from the DTO's FieldMappingAttribute.
                    string sql = " SELECT " + fieldJoin.ForeignJoinField + " FROM " + fieldJoin.ForeignTable + " WHERE " + fieldJoin.ForeignField + " = " +
                                 TaltaTor.Core.Data.QueryFormatUtility.Q(foreignJoinValue);

                    // QueryValue is synchronous, so it is run on the thread pool and awaited,
                    // which keeps the caller's thread free during the lookup.
                    value = await Task.Run(() => _Db.QueryValue<object>(sql));
                }
                else
                {
                    // With no foreign table, the DTO property value is used directly.
                    value = fieldJoin.DTOPropertyInfo.GetValue(dto);
                }

                // Chooses the conversion by the lowercased CLR type name of the business field:
                // Int32 gives "int32", Boolean gives "boolean" and Byte[] gives "byte[]". A
                // Nullable<int> field has the name "Nullable`1" and falls to the default branch.
                switch (fieldJoin.BObjectFieldInfo.FieldType.Name.ToLower())
                {
                    case "string":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, Convert.ToString(value));
                            break;
                        }
                    case "int":
                    case "int32":
                    case "integer":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, Convert.ToInt32(value));
                            break;
                        }
                    case "int64":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, Convert.ToInt64(value));
                            break;
                        }
                    case "single":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, Convert.ToSingle(value));
                            break;
                        }
                    case "double":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, Convert.ToDouble(value));
                            break;
                        }
                    case "decimal":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, Convert.ToDecimal(value));
                            break;
                        }
                    case "bool":
                    case "boolean":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, Convert.ToBoolean(value));
                            break;
                        }
                    case "datetime":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, Convert.ToDateTime(value));
                            break;
                        }
                    // Guid and byte[] are cast, not converted, so the value must already be
                    // exactly that type, whether it came from the DTO or from the query.
                    case "guid":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, (Guid)value);
                            break;
                        }
                    case "byte[]":
                        {
                            fieldJoin.BObjectFieldInfo.SetValue(bObjectInstance, (byte[])value);
                            break;
                        }
                    // A business field of any other type stops the mapping of this object with an
                    // exception, so every joined field must have one of the types listed above.
                    default:
                        {
                            throw new Exception();
                        }
                }
            }

            return bObjectInstance;
        }
        /// <summary>
        /// Finds the business class for a table and pairs its database fields with the DTO's mapped
        /// properties by column name, then stores the pairs under the table name for
        /// MapToBusinessObject.
        /// </summary>
        private void CacheFieldsJoin(Type dtoType, string tableName)
        {
            // Scans every type in the assembly that defines BObject and takes the first whose
            // BClassAttribute.DbTableName equals the table name exactly.
            Type bObjectType = Assembly.GetAssembly(typeof(TaltaTor.Core.Data.BObject)).GetTypes().FirstOrDefault(t => t.GetCustomAttribute<BClassAttribute>()?.DbTableName == tableName);
            // No matching business class means the DTO cannot be saved, so an exception is thrown
            // and nothing is cached for the table.
            if (bObjectType == null)
            {
                throw new Exception();
            }

            // Only public instance fields marked with BFieldAttribute take part, keyed by the
            // database field name the attribute gives.
            var bObjectFields = bObjectType.GetFields(BindingFlags.Public | BindingFlags.Instance)
                                           .Where(f => f.GetCustomAttribute<BFieldAttribute>() != null)
                                           .Select(f => new { FieldName = f.GetCustomAttribute<BFieldAttribute>().DbFieldName, 
                                                              FieldInfo = f })
                                           .ToList();

            // Only public instance properties marked with FieldMappingAttribute take part. The
            // foreign-relation settings are taken along so that MapToBusinessObject can tell a
            // plain copy from a lookup.
            var dtoProperties = dtoType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                       .Where(p => p.GetCustomAttribute<FieldMappingAttribute>() != null)
                                       .Select(p =>
                                               {
                                                   var fieldMappingAttribute = p.GetCustomAttribute<FieldMappingAttribute>();
                                                   return new
                                                   {
                                                       FieldName = fieldMappingAttribute.FieldName,
                                                       ForeignTable = fieldMappingAttribute.ForeignRelationChildTableName,
                                                       ForeignJoinField = fieldMappingAttribute.ForeignRelationChildField,
                                                       ForeignField = fieldMappingAttribute.ChildTableMappedField,
                                                       PropertyInfo = p
                                                   };
                                               })
                                       .ToList();

            // An inner join on exact field names: a column present on only one side is left out. A
            // name that appears twice on either side yields one pair per match. The result is not
            // made into a list, so the join is evaluated again over these two lists each time it
            // is enumerated.
            var fieldsJoinCacheSelect = bObjectFields.Join(dtoProperties,
                                                          bObjectField => bObjectField.FieldName,
                                                          dtoProperty => dtoProperty.FieldName,
                                                          (bObjectField, dtoProperty) => new
                                                          {
                                                              FieldName = bObjectField.FieldName,
                                                              ForeignTable = dtoProperty.ForeignTable,
                                                              ForeignJoinField = dtoProperty.ForeignJoinField,
                                                              ForeignField = dtoProperty.ForeignField,
                                                              DTOPropertyInfo = dtoProperty.PropertyInfo,
                                                              BObjectFieldInfo = bObjectField.FieldInfo
                                                          });

            // Add is called only after ContainsKey returned false for the table, so each table
            // name is stored once per manager.
            _FieldsJoinCache.Add(tableName, new
                                {
                                    BObjectType = bObjectType,
                                    FieldsJoin = fieldsJoinCacheSelect
                                });
        }
    }
}
