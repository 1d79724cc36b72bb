/*
 * Names the ARC02_CENTERS table and its columns as string constants, so code can refer to them by
 * name; unlike UserRoleCenter it declares no fields and does not derive from BObject, so it holds
 * no row data.
 */
using TaltaTor.Core.Data;
namespace TaltaTor.Core.Business
{
	[BClass("ARC02_CENTERS")]
	public class Center
	{
		#region Columns
		public const string ColIdCenter = "ID_CENTER";
		public const string ColCdCenterType = "CD_CENTER_TYPE";
		public const string ColIdCenterType = "ID_CENTER_TYPE";
		public const string ColDsCenterDescription = "DS_CENTER_DESCRIPTION";
		public const string ColIsActivated = "IS_ACTIVATED";
		public const string ColIsEnabled = "IS_ENABLED";
		public const string ColIdUsInsert = "ID_US_INSERT";
		public const string ColDtInsert = "DT_INSERT";
		public const string ColIdUsUpdate = "ID_US_UPDATE";
		public const string ColDtUpdate = "DT_UPDATE";
		public const string ColUiSync = "UI_SYNC";
		#endregion
		#region Table Name
		public const string TableName = "ARC02_CENTERS";
		#endregion
	}
}
