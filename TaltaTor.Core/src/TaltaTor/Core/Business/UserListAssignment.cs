/*
 * Maps rows of the TYPE_USERS_LISTS_ASSIGNMENTS table, each pairing a rule id with a rule code
 * plus audit columns, onto UserListAssignment objects. The single static query loads the table
 * through BObjectList.FromDb, and each row is filled by the LoadFromDb override.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	[BClass("TYPE_USERS_LISTS_ASSIGNMENTS")]
	public class UserListAssignment : BObject
	{
		// Business Object fields properties
		[BField("ID_USER_LIST_ASSIGNMENT_RULE")]
		public int IdUserListAssignmentRule;
		[BField("CD_USER_LIST_ASSIGNMENT_RULE")]
		public string CdUserListAssignmentRule;
		[BField("ID_US_INSERT")]
		public long IdUsInsert;
		[BField("DT_INSERT")]
		public DateTime DtInsert;
		[BField("ID_US_UPDATE")]
		public long IdUsUpdate;
		[BField("DT_UPDATE")]
		public DateTime DtUpdate;
		[BField("UI_SYNC")]
		public Guid UiSync;

		// Constants column names
		public const string ColIdUserListAssignmentRule = "ID_USER_LIST_ASSIGNMENT_RULE";
		public const string ColCdUserListAssignmentRule = "CD_USER_LIST_ASSIGNMENT_RULE";
		public const string ColIdUsInsert = "ID_US_INSERT";
		public const string ColDtInsert = "DT_INSERT";
		public const string ColIdUsUpdate = "ID_US_UPDATE";
		public const string ColDtUpdate = "DT_UPDATE";
		public const string ColUiSync = "UI_SYNC";

		// Table Name
		public const string TableName = "TYPE_USERS_LISTS_ASSIGNMENTS";

		/// <summary>
		/// Returns every row, unfiltered and unordered, so callers that need a stable order or one
		/// specific rule must sort or search the list themselves.
		/// </summary>
		public static List<UserListAssignment> GetUsersListsAssignmentsRules()
		{
		    string sql = " SELECT *" +
		                 " FROM TYPE_USERS_LISTS_ASSIGNMENTS";
		    return BObjectList.FromDb<UserListAssignment>(sql, null);
		}

		/// <summary>
		/// Column names come from the Col constants, which repeat the BField attribute names and
		/// must stay equal to them.
		/// </summary>
		public override void LoadFromDb(IDataReader r)
		{
			this.IdUserListAssignmentRule = GetBoValueInteger(r, ColIdUserListAssignmentRule);
			this.CdUserListAssignmentRule = GetBoValueString(r, ColCdUserListAssignmentRule);
			this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
			this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			this.UiSync = GetBoValueGuid(r, ColUiSync);
		}
	}
}
