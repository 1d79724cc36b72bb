/*
 * Reports and reads the recorded user-list changes of a workflow instance, passing both queries to
 * InstanceUserListChangeInfo in the TaltaTor business layer. ExistChanges only answers whether any
 * changes exist, while GetInstanceUsersListsChanges copies every change row into a
 * DTO.InstanceUserListChange. Each row carries eight identifying fields and then sixteen value
 * slots: Text1 to Text3, Numeric1 to Numeric3, Integer1 to Integer3, Bit1 to Bit3, Date1 to Date3
 * and IsEnabled. Each slot contributes six values in a fixed pattern. The repository keeps no
 * state, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;

using TaltaTor.Core.Business;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using System.Linq;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    /// <summary>
    /// Has no fields. Each method is a single query to the business layer, and the list method adds
    /// a one-to-one mapping.
    /// </summary>
    public class InstanceUserListChangeRepository : IInstanceUserListChangeRepository
    {
        /// <summary>
        /// Lets a caller test for changes without building the 104-argument DTO that
        /// GetInstanceUsersListsChanges creates for each row. The two methods query separately, so
        /// a true here is not a snapshot of the rows read by a later call.
        /// </summary>
        public bool ExistChanges(Guid uiInstance)
        {
            // The boolean comes straight from the business layer; no mapping or null handling
            // happens here.
            return InstanceUserListChangeInfo.ExistChanges(uiInstance);
        }

        /// <summary>
        /// Returns null when the business layer returns null, and otherwise a list with one DTO per
        /// change row, in the order of the business list. Callers must therefore handle null and
        /// empty separately. The Select projection is materialised with ToList, so every DTO is
        /// created once, here, and enumerating the result again does not rerun the projection or
        /// create new objects.
        /// </summary>
        public IEnumerable<IInstanceUserListChange> GetInstanceUsersListsChanges(Guid uiInstance)
        {
            // The arguments below are positional: only the DTO constructor's parameter order ties
            // each value to its meaning. Adding, removing or reordering a slot means changing the
            // constructor and this call together.
            List<InstanceUserListChangeInfo> changes = InstanceUserListChangeInfo.GetInstanceUsersListsChanges(uiInstance);
            // A null list is passed on as null rather than turned into an empty sequence, so the
            // caller can still tell the business layer's null and empty results apart.
            if (changes == null)
                return null;
            
            // Arguments 1 to 8 are the row header, from UiInstance to CdChangeAction. From
            // argument 9 on, each slot takes six consecutive positions: Previous, Current, the
            // assignment-rule code, then the variable namespace, name and key. Slot k, counting
            // Text1 as 1, therefore starts at position 8 + 6 × (k − 1) + 1. For example, Numeric2
            // is slot 5 and starts at 8 + 24 + 1 = 33, so Numeric2Previous is argument 33 and
            // Numeric2Current is argument 34. IsEnabled, slot 16, fills positions 99 to 104, the
            // last ones.
            return
                changes.Select(
                    (instanceUserListChange) =>
                        new DTO.InstanceUserListChange(instanceUserListChange.UiInstance,
                                                         instanceUserListChange.IdStep,
                                                         instanceUserListChange.PrIndex,
                                                         instanceUserListChange.TxAlias,
                                                         instanceUserListChange.UiList,
                                                         instanceUserListChange.CdUserListCodeLog,
                                                         instanceUserListChange.CdUserListValueCode,
                                                         instanceUserListChange.CdChangeAction,
                                                         instanceUserListChange.Text1Previous,
                                                         instanceUserListChange.Text1Current,
                                                         instanceUserListChange.CdText1AssignmentRule,
                                                         instanceUserListChange.TxText1VariableNamespace,
                                                         instanceUserListChange.TxText1VariableName,
                                                         instanceUserListChange.TxText1VariableKey,
                                                         instanceUserListChange.Text2Previous,
                                                         instanceUserListChange.Text2Current,
                                                         instanceUserListChange.CdText2AssignmentRule,
                                                         instanceUserListChange.TxText2VariableNamespace,
                                                         instanceUserListChange.TxText2VariableName,
                                                         instanceUserListChange.TxText2VariableKey,
                                                         instanceUserListChange.Text3Previous,
                                                         instanceUserListChange.Text3Current,
                                                         instanceUserListChange.CdText3AssignmentRule,
                                                         instanceUserListChange.TxText3VariableNamespace,
                                                         instanceUserListChange.TxText3VariableName,
                                                         instanceUserListChange.TxText3VariableKey,
                                                         instanceUserListChange.Numeric1Previous,
                                                         instanceUserListChange.Numeric1Current,
                                                         instanceUserListChange.CdNumeric1AssignmentRule,
                                                         instanceUserListChange.TxNumeric1VariableNamespace,
                                                         instanceUserListChange.TxNumeric1VariableName,
                                                         instanceUserListChange.TxNumeric1VariableKey,
                                                         instanceUserListChange.Numeric2Previous,
                                                         instanceUserListChange.Numeric2Current,
                                                         instanceUserListChange.CdNumeric2AssignmentRule,
                                                         instanceUserListChange.TxNumeric2VariableNamespace,
                                                         instanceUserListChange.TxNumeric2VariableName,
                                                         instanceUserListChange.TxNumeric2VariableKey,
                                                         instanceUserListChange.Numeric3Previous,
                                                         instanceUserListChange.Numeric3Current,
                                                         instanceUserListChange.CdNumeric3AssignmentRule,
                                                         instanceUserListChange.TxNumeric3VariableNamespace,
                                                         instanceUserListChange.TxNumeric3VariableName,
                                                         instanceUserListChange.TxNumeric3VariableKey,
                                                         instanceUserListChange.Integer1Previous,
                                                         instanceUserListChange.Integer1Current,
                                                         instanceUserListChange.CdInteger1AssignmentRule,
                                                         instanceUserListChange.TxInteger1VariableNamespace,
                                                         instanceUserListChange.TxInteger1VariableName,
                                                         instanceUserListChange.TxInteger1VariableKey,
                                                         instanceUserListChange.Integer2Previous,
                                                         instanceUserListChange.Integer2Current,
                                                         instanceUserListChange.CdInteger2AssignmentRule,
                                                         instanceUserListChange.TxInteger2VariableNamespace,
                                                         instanceUserListChange.TxInteger2VariableName,
                                                         instanceUserListChange.TxInteger2VariableKey,
                                                         instanceUserListChange.Integer3Previous,
                                                         instanceUserListChange.Integer3Current,
                                                         instanceUserListChange.CdInteger3AssignmentRule,
                                                         instanceUserListChange.TxInteger3VariableNamespace,
                                                         instanceUserListChange.TxInteger3VariableName,
                                                         instanceUserListChange.TxInteger3VariableKey,
                                                         instanceUserListChange.Bit1Previous,
                                                         instanceUserListChange.Bit1Current,
                                                         instanceUserListChange.CdBit1AssignmentRule,
                                                         instanceUserListChange.TxBit1VariableNamespace,
                                                         instanceUserListChange.TxBit1VariableName,
                                                         instanceUserListChange.TxBit1VariableKey,
                                                         instanceUserListChange.Bit2Previous,
                                                         instanceUserListChange.Bit2Current,
                                                         instanceUserListChange.CdBit2AssignmentRule,
                                                         instanceUserListChange.TxBit2VariableNamespace,
                                                         instanceUserListChange.TxBit2VariableName,
                                                         instanceUserListChange.TxBit2VariableKey,
                                                         instanceUserListChange.Bit3Previous,
                                                         instanceUserListChange.Bit3Current,
                                                         instanceUserListChange.CdBit3AssignmentRule,
                                                         instanceUserListChange.TxBit3VariableNamespace,
                                                         instanceUserListChange.TxBit3VariableName,
                                                         instanceUserListChange.TxBit3VariableKey,
                                                         instanceUserListChange.Date1Previous,
                                                         instanceUserListChange.Date1Current,
                                                         instanceUserListChange.CdDate1AssignmentRule,
                                                         instanceUserListChange.TxDate1VariableNamespace,
                                                         instanceUserListChange.TxDate1VariableName,
                                                         instanceUserListChange.TxDate1VariableKey,
                                                         instanceUserListChange.Date2Previous,
                                                         instanceUserListChange.Date2Current,
                                                         instanceUserListChange.CdDate2AssignmentRule,
                                                         instanceUserListChange.TxDate2VariableNamespace,
                                                         instanceUserListChange.TxDate2VariableName,
                                                         instanceUserListChange.TxDate2VariableKey,
                                                         instanceUserListChange.Date3Previous,
                                                         instanceUserListChange.Date3Current,
                                                         instanceUserListChange.CdDate3AssignmentRule,
                                                         instanceUserListChange.TxDate3VariableNamespace,
                                                         instanceUserListChange.TxDate3VariableName,
                                                         instanceUserListChange.TxDate3VariableKey,
                                                         instanceUserListChange.IsEnabledPrevious,
                                                         instanceUserListChange.IsEnabledCurrent,
                                                         instanceUserListChange.CdIsEnabledAssignmentRule,
                                                         instanceUserListChange.TxIsEnabledVariableNamespace,
                                                         instanceUserListChange.TxIsEnabledVariableName,
                                                         instanceUserListChange.TxIsEnabledVariableKey))
                    .ToList();
        }
    }
}
