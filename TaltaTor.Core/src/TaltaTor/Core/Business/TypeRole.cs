/*
 * Maps rows of the TYPE_ROLES table onto TypeRole objects and looks up a role either directly by
 * id or through a user's assignment at a center. Both lookups build SQL text and pass it to
 * BObjectList.ObjectFromDb, which fills the instance through the LoadFromDb override. The BField
 * attributes and the Col constants name the same columns and must be kept in step.
 */
using System;
using TaltaTor.Core.Data;
using System.Data;

namespace TaltaTor.Core.Business
{
	[BClass("TYPE_ROLES")]
	public class TypeRole : BObject
	{
		// Business Object fields properties
		[BField("ID_ROLE")]
		public int IdRole;
		[BField("CD_ROLE_CODE")]
		public string CdRoleCode;
		[BField("DS_ROLE")]
		public string DsRole;
		[BField("IS_CENTERABLE")]
		public bool IsCenterable;
		[BField("NR_LEVEL")]
		public int NrLevel;
		[BField("IS_ALL_GRANTS")]
		public bool IsAllGrants;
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
		public const string ColIdRole = "ID_ROLE";
		public const string ColCdRoleCode = "CD_ROLE_CODE";
		public const string ColDsRole = "DS_ROLE";
		public const string ColIsCenterable = "IS_CENTERABLE";
		public const string ColNrLevel = "NR_LEVEL";
		public const string ColIsAllGrants = "IS_ALL_GRANTS";
		public const string ColIdUsInsert = "ID_US_INSERT";
		public const string ColDtInsert = "DT_INSERT";
		public const string ColIdUsUpdate = "ID_US_UPDATE";
		public const string ColDtUpdate = "DT_UPDATE";
		public const string ColUiSync = "UI_SYNC";

		// Table Name
		public const string TableName = "TYPE_ROLES";

		/// <summary>
		/// Reads each field by its column-name constant, so it relies on every query that feeds it
		/// returning the role columns under these names.
		/// </summary>
		public override void LoadFromDb(IDataReader r)
		{
			this.IdRole = GetBoValueInteger(r, ColIdRole);
			this.CdRoleCode = GetBoValueString(r, ColCdRoleCode);
			this.DsRole = GetBoValueString(r, ColDsRole);
			this.IsCenterable = GetBoValueBoolean(r, ColIsCenterable);
			this.NrLevel = GetBoValueInteger(r, ColNrLevel);
			this.IsAllGrants = GetBoValueBoolean(r, ColIsAllGrants);
			this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
			this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			this.UiSync = GetBoValueGuid(r, ColUiSync);
		}

		/// <summary>
		/// Fetches the role whose ID_ROLE equals Id; the value goes through QueryFormatUtility.Q
		/// before it is joined into the SQL.
		/// </summary>
		public static TypeRole GetTypeRoleFromId(int Id)
		{
			string sql = " SELECT *" +
						 " FROM TYPE_ROLES TYPROLE" +
						 " WHERE TYPROLE.ID_ROLE = " + QueryFormatUtility.Q(Id);
			return BObjectList.ObjectFromDb<TypeRole>(sql);
		}

        /// <summary>
        /// Joins users to the user-role-center link, then to centers and roles, and keeps the link
        /// rows that match both idUs and idCenter. Only TYPROLE.* is selected, so LoadFromDb reads
        /// the role's own columns rather than any same-named columns from the joined tables. There
        /// is no ORDER BY, so if a user holds several roles at one center, which row comes first is
        /// not fixed.
        /// </summary>
        public static TypeRole GetTypeRoleFromIdUserAndIdCenter(long idUs, long idCenter)
        {
            string sql = " select TYPROLE.* " +
                         " from ADM01_USERS adm01  " +
                         " inner join ADM02_USERS_ROLES_CENTERS adm02 " +
                         " on adm01.ID_US = adm02.ID_US" +
                         " inner join  ARC02_CENTERS arc02    " +
                         " on arc02.ID_CENTER = adm02.ID_CENTER" +
                         " inner join TYPE_ROLES TYPROLE    " +
                         " ON ADM02.ID_ROLE = TYPROLE.ID_ROLE" +
                         " WHERE adm01.ID_US = " + QueryFormatUtility.Q(idUs) +
                         " AND    arc02.ID_CENTER = " + QueryFormatUtility.Q(idCenter);
            return BObjectList.ObjectFromDb<TypeRole>(sql);
        }
	}
}
