/*
 * Maps rows of TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS onto objects: an id, a code and an
 * enabled flag, plus the audit and sync columns. It offers three static reads: the whole table as
 * a list, or one row looked up by its id or by its code. The reads use SELECT *, so LoadFromDb
 * finds its columns, and they hand the SQL to BObjectList, which returns
 * TypeInstanceUsersListsChangeAction objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The class represents the TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS table.
    /// </summary>
    [BClass(TableName)]
    public class TypeInstanceUsersListsChangeAction : BObject
    {

        public const string ColIdInstanceUserListChangeAction = "ID_INSTANCE_USER_LIST_CHANGE_ACTION";
        public const string ColCdInstanceUserListChangeAction = "CD_INSTANCE_USER_LIST_CHANGE_ACTION";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";
        

        public const string TableName = "TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS";
        
        [BField(ColIdInstanceUserListChangeAction)]
        public int IdInstanceUserListChangeAction;
        [BField(ColCdInstanceUserListChangeAction)]
        public string CdInstanceUserListChangeAction;
        [BField(ColIsEnabled)]
        public bool IsEnabled;
        [BField(ColIdUsInsert)]
        public long IdUsInsert;
        [BField(ColDtInsert)]
        public DateTime DtInsert;
        [BField(ColIdUsUpdate)]
        public long IdUsUpdate;
        [BField(ColDtUpdate)]
        public DateTime DtUpdate;
        [BField(ColUiSync)]
        public Guid UiSync;

        /// <summary>
        /// Returns all rows, whether IS_ENABLED is set or not, in whatever order the database
        /// gives, since no ORDER BY is set.
        /// </summary>
        public static List<TypeInstanceUsersListsChangeAction> GetTypeInstanceUsersListsChangesActions()
        {
            string sqlQuery = " SELECT * FROM TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS";

            return BObjectList.FromDb<TypeInstanceUsersListsChangeAction>(sqlQuery);
        }
        /// <summary>
        /// Overloaded with the string version below. The compiler picks this one for an int
        /// argument, so a call with 5 filters on ID_INSTANCE_USER_LIST_CHANGE_ACTION and never on
        /// the code column.
        /// </summary>
        public static TypeInstanceUsersListsChangeAction GetTypeInstanceUsersListsChangeAction(int id) 
        {
            // The WHERE fragment starts with a space. Without it, the table name and WHERE would
            // run together into a single word.
            string sqlQuery = " SELECT * FROM TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS" +
                             " WHERE ID_INSTANCE_USER_LIST_CHANGE_ACTION = " + QueryFormatUtility.Q(id);
            return BObjectList.ObjectFromDb<TypeInstanceUsersListsChangeAction>(sqlQuery);
        }

        /// <summary>
        /// Looks the row up by CD_INSTANCE_USER_LIST_CHANGE_ACTION. The query does not restrict the
        /// result to one row, so a code held by several rows is not rejected here.
        /// </summary>
        public static TypeInstanceUsersListsChangeAction GetTypeInstanceUsersListsChangeAction(string code)
        {
            string sqlQuery = " SELECT * FROM TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS" +
                             " WHERE CD_INSTANCE_USER_LIST_CHANGE_ACTION = " + QueryFormatUtility.Q(code);
            return BObjectList.ObjectFromDb<TypeInstanceUsersListsChangeAction>(sqlQuery);
        }

        #region BObject implementation

        public override void LoadFromDb(IDataReader r)
        {
            IdInstanceUserListChangeAction = GetBoValueInteger(r, ColIdInstanceUserListChangeAction);
            CdInstanceUserListChangeAction = GetBoValueString(r, ColCdInstanceUserListChangeAction);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
        #endregion
    }
}
