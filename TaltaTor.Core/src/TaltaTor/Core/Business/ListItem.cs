/*
 * Maps rows of WFL00_LIST_ITEMS and looks up child rows by the code of their parent row. A parent
 * row carries a code in CD_CODE, and its children are the rows whose UI_PARENT equals the parent's
 * UI_SYNC. Each lookup joins the table to itself under the aliases WFL00_PARENT and WFL00_CHILDREN
 * and selects only the child columns. BObjectList then hands each row to LoadFromDb. GetParentCode
 * follows the same link in the other direction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	#region Models.ListItem class

	/// <summary>
	/// Item for a given list
	/// </summary>
	[BClass("WFL00_LIST_ITEMS")]
	public class ListItem : BObject
	{
		#region Columns names

		/// <summary>
		/// The same constants feed both the BField attributes and LoadFromDb, so each column name
		/// is written once; changing one changes both the binding and the read.
		/// </summary>
		public const string ColIdCenter		= "ID_CENTER";      // 0	ID_CENTER	BIGINT	0	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColUiParent		= "UI_PARENT";      // 1	UI_PARENT	UNIQUEIDENTIFIER	16	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColCdCode		= "CD_CODE";        // 2	CD_CODE	VARCHAR	30	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColDsDescription= "DS_DESCRIPTION"; // 3	DS_DESCRIPTION	VARCHAR	250	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColPrOrder		= "PR_ORDER";       // 4	PR_ORDER	INT	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColIfFlag		= "IF_FLAG";        // 5	IF_FLAG	INT	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColTxParams		= "TX_PARAMS";      // 6	TX_PARAMS	VARCHAR	4000	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColIsEnabled	= "IS_ENABLED";     // 7	IS_ENABLED	BOOL	0	<NULL>	<NULL>	0	0	0	<NULL>
		public const string ColIdUsInsert	= "ID_US_INSERT";   // 8	ID_US_INSERT	BIGINT	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColDtInsert		= "DT_INSERT";      // 9	DT_INSERT	DATETIME	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColIdUsUpdate	= "ID_US_UPDATE";   // 10	ID_US_UPDATE	BIGINT	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColDtUpdate		= "DT_UPDATE";      // 11	DT_UPDATE	DATETIME	0	<NULL>	<NULL>	1	0	0	<NULL>
		public const string ColUiSync		= "UI_SYNC";        // 12	UI_SYNC	UNIQUEIDENTIFIER	16	<NULL>	<NULL>	0	0	0	<NULL>
		#endregion

		#region Fields and Properties

		/// <summary>
		/// The ListItem database table name
		/// </summary>
		public const string TableName = "WFL00_LIST_ITEMS";

		/// <summary>
		/// Matches the alias given to the child side of the self-join in the queries below, so a
		/// column qualified with this prefix, for example inside a filterCategory expression,
		/// refers to the child row rather than the parent row.
		/// </summary>
		private const string tablePrefix = "WFL00_CHILDREN.";

		[BField(ColIdCenter)]
		public long IdCenter;

		[BField(ColUiParent)]
		public Guid UiParent;

		[BField(ColCdCode)]
		public string CdCode;

		[BField(ColDsDescription)]
		public string DsDescription;

		[BField(ColPrOrder)]
		public int PrOrder;

		[BField(ColIfFlag)]
		public int IfFlag;

		[BField(ColTxParams)]
		public string TxParams;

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
		#endregion

		#region Initialization

		/// <summary>
		/// Reads every field by its plain column name; this works for the join queries because
		/// SELECT WFL00_CHILDREN.* returns the child columns under their unqualified names.
		/// </summary>
		public override void LoadFromDb(IDataReader r)
		{
			IdCenter = GetBoValueLong(r, ColIdCenter);
			UiParent = GetBoValueGuid(r, ColUiParent);
			CdCode = GetBoValueString(r, ColCdCode);
			DsDescription = GetBoValueString(r, ColDsDescription);
			PrOrder = GetBoValueInteger(r, ColPrOrder);
			IfFlag = GetBoValueInteger(r, ColIfFlag);
			TxParams = GetBoValueString(r, ColTxParams);
			IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
			IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			DtInsert = GetBoValueDatetime(r, ColDtInsert);
			IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			UiSync = GetBoValueGuid(r, ColUiSync);
		}
		#endregion

		#region Static Methods
		public static string TablePrefix
		{
			get
			{
				return tablePrefix;
			}
		}
		
		/// <summary>
		/// Returns the enabled children of the enabled parent whose CD_CODE and ID_CENTER match,
		/// sorted by PR_ORDER with CD_CODE breaking ties. The parent must also have UI_PARENT equal
		/// to a fixed GUID or null. A matching code whose parent row has any other UI_PARENT yields
		/// no items.
		/// </summary>
		public static List<ListItem> GetListItems(string filterCategory, string CdCode,long IdCenter)
		{
			string sql=@" SELECT WFL00_CHILDREN.* FROM 
 WFL00_LIST_ITEMS WFL00_PARENT
 INNER JOIN WFL00_LIST_ITEMS WFL00_CHILDREN ON WFL00_PARENT.UI_SYNC = WFL00_CHILDREN.UI_PARENT
WHERE WFL00_PARENT.CD_CODE = "+CdCode.Q()+
			@" AND WFL00_PARENT.ID_CENTER = "+IdCenter.Q() +
			@" AND (
          WFL00_PARENT.UI_PARENT = "+new Guid("FE4D7662-2FC9-4132-8633-2E47C126A118").Q()+
@"         OR 
          WFL00_PARENT.UI_PARENT IS NULL 
	 ) 
	 AND WFL00_PARENT.IS_ENABLED = 1 AND WFL00_CHILDREN.IS_ENABLED = 1
";
			// The filter goes inside its own parentheses after all fixed conditions, so an OR
			// within it cannot widen the code, center or enabled tests; a null or empty filter
			// adds nothing.
			if(!string.IsNullOrEmpty(filterCategory)){
				sql += " AND ("+filterCategory+") ";
			}
			sql+=	  " ORDER BY WFL00_CHILDREN.PR_ORDER, WFL00_CHILDREN.CD_CODE";
			return BObjectList.FromDb<ListItem>(sql);
		}
		
		/// <summary>
		/// Same join as GetListItems, narrowed to the child whose CD_CODE is listItemCode;
		/// ObjectFromDb maps the result to a single ListItem.
		/// </summary>
		public static ListItem GetListItem(string filterCategory, string listCode,string listItemCode,long IdCenter)
		{
			string sql=@" SELECT WFL00_CHILDREN.* FROM 
 WFL00_LIST_ITEMS WFL00_PARENT
 INNER JOIN WFL00_LIST_ITEMS WFL00_CHILDREN ON WFL00_PARENT.UI_SYNC = WFL00_CHILDREN.UI_PARENT
WHERE WFL00_PARENT.CD_CODE = "+listCode.Q()+
			@" AND WFL00_PARENT.ID_CENTER = "+ IdCenter.Q()+
			@" AND WFL00_CHILDREN.CD_CODE = "+listItemCode.Q()+
			@" AND (
          WFL00_PARENT.UI_PARENT = "+new Guid("FE4D7662-2FC9-4132-8633-2E47C126A118").Q()+
@"         OR 
          WFL00_PARENT.UI_PARENT IS NULL 
	 ) 
	 AND WFL00_PARENT.IS_ENABLED = 1 AND WFL00_CHILDREN.IS_ENABLED = 1
";
			if(!string.IsNullOrEmpty(filterCategory)){
				sql += " AND ("+filterCategory+") ";
			}
			sql+=	  " ORDER BY WFL00_CHILDREN.PR_ORDER, WFL00_CHILDREN.CD_CODE";
			return BObjectList.ObjectFromDb<ListItem>(sql);
		}
		
		/// <summary>
		/// Appending LIMIT 1 after the sort keeps only the child with the lowest PR_ORDER, with
		/// ties going to the lowest CD_CODE. For example, children (2, B), (1, C) and (1, A) sort
		/// as A, C, B, so A is returned.
		/// </summary>
		public static ListItem GetFirstListItem(string filterCategory, string listCode,long IdCenter)
		{
			string sql=@" SELECT WFL00_CHILDREN.* FROM 
 WFL00_LIST_ITEMS WFL00_PARENT
 INNER JOIN WFL00_LIST_ITEMS WFL00_CHILDREN ON WFL00_PARENT.UI_SYNC = WFL00_CHILDREN.UI_PARENT
WHERE WFL00_PARENT.CD_CODE = "+listCode.Q()+
			@" AND WFL00_PARENT.ID_CENTER = "+ IdCenter.Q()+
			@" AND (
          WFL00_PARENT.UI_PARENT = "+new Guid("FE4D7662-2FC9-4132-8633-2E47C126A118").Q()+
@"         OR 
          WFL00_PARENT.UI_PARENT IS NULL 
	 ) 
	 AND WFL00_PARENT.IS_ENABLED = 1 AND WFL00_CHILDREN.IS_ENABLED = 1
";
			if(!string.IsNullOrEmpty(filterCategory)){
				sql += " AND ("+filterCategory+") ";
			}
			sql+=	  " ORDER BY WFL00_CHILDREN.PR_ORDER, WFL00_CHILDREN.CD_CODE LIMIT 1";
			return BObjectList.ObjectFromDb<ListItem>(sql);
		}
		
		/// <summary>
		/// Looks up one child by parent code and child code like GetListItem, but takes no category
		/// filter and adds no ORDER BY; the child code is appended as the last condition.
		/// </summary>
		public static ListItem GetItemFromListItem(string fatherCode,string childrenCode,long IdCenter)
		{
			string sql=@" SELECT WFL00_CHILDREN.* FROM 
 WFL00_LIST_ITEMS WFL00_PARENT
 INNER JOIN WFL00_LIST_ITEMS WFL00_CHILDREN ON WFL00_PARENT.UI_SYNC = WFL00_CHILDREN.UI_PARENT
WHERE WFL00_PARENT.CD_CODE = "+fatherCode.Q()+
			@" AND WFL00_PARENT.ID_CENTER = "+ IdCenter.Q()+
			@" AND (
          WFL00_PARENT.UI_PARENT = "+new Guid("FE4D7662-2FC9-4132-8633-2E47C126A118").Q()+
@"         OR 
          WFL00_PARENT.UI_PARENT IS NULL 
	 )
	 AND WFL00_PARENT.IS_ENABLED = 1 AND WFL00_CHILDREN.IS_ENABLED = 1 ";            
             
             string sqlFinal = sql + " AND WFL00_CHILDREN.CD_CODE = " + childrenCode.Q();
			return BObjectList.ObjectFromDb<ListItem>(sqlFinal);
		}
		
		/// <summary>
		/// Runs the GetListItem query through FromDb and reports only whether any row came back. It
		/// returns true when an enabled child with this code under this parent passes
		/// filterCategory, and false for a null or empty list.
		/// </summary>
		public static bool IsThisListItemInFilteredListCategory(string filterCategory,string CdCodeFather, string CdCode, long IdCenter)
		{
			string sql= @" SELECT WFL00_CHILDREN.* FROM 
 WFL00_LIST_ITEMS WFL00_PARENT
 INNER JOIN WFL00_LIST_ITEMS WFL00_CHILDREN ON WFL00_PARENT.UI_SYNC = WFL00_CHILDREN.UI_PARENT
WHERE WFL00_PARENT.CD_CODE = "+CdCodeFather.Q()+
			@" AND WFL00_PARENT.ID_CENTER = "+ IdCenter.Q()+
			@" AND WFL00_CHILDREN. CD_CODE = "+CdCode.Q()+
			@" AND (
          WFL00_PARENT.UI_PARENT = " + new Guid("FE4D7662-2FC9-4132-8633-2E47C126A118").Q() +
			@" OR 
          WFL00_PARENT.UI_PARENT IS NULL 
	 ) 
	 AND WFL00_PARENT.IS_ENABLED = 1 AND WFL00_CHILDREN.IS_ENABLED = 1 ";
			if(!string.IsNullOrEmpty(filterCategory)){
				sql += " AND ("+filterCategory+") ";
			}
			sql+=	  " ORDER BY WFL00_CHILDREN.PR_ORDER, WFL00_CHILDREN.CD_CODE";
			List<ListItem> listItems = BObjectList.FromDb<ListItem>(sql);
			if(listItems == null||listItems.Count == 0){
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gets the code of the parent code
		/// </summary>
		/// <returns>The parent code.</returns>
		/// <param name="uiListItem">Ui list item.</param>
		public static string GetParentCode(Guid uiListItem){
			// Finds the row whose UI_SYNC is uiListItem, joins to the row its UI_PARENT points at,
			// and returns that row's CD_CODE. Unlike the lookups above, it checks neither
			// IS_ENABLED nor the parent's own UI_PARENT.
			string sql="select wfl00_parent.cd_code from wfl00_list_items wfl00_parent inner join wfl00_list_items wfl00_child on wfl00_parent.ui_sync = wfl00_child.ui_parent where wfl00_child.ui_sync = "+uiListItem.Q()+" limit 1";
			return App.Instance.Db.QueryValue<string>(sql);
		}
		#endregion


	}
	#endregion // Models.ListItem class

}
