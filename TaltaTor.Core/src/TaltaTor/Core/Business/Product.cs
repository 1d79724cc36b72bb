/*
 * Maps ARC05_PRODUCTS rows (enabled flag, main center, audit columns and sync identifier) onto
 * fields, and checks whether a product's current revision satisfies a SQL condition supplied by
 * the caller. IsProductInCategory reaches the revision data through PRODUCT_CURRENT_REVISION and
 * ARC06_PRODUCTS_REVISIONS, then reduces the result to whether any row came back.
 */
using System;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	[BClass(TableName)]
	public class Product : BObject
	{
		#region BClass implementation

		public const string ColIsEnabled = "IS_ENABLED";
		public const string ColIdMainCenter = "ID_MAIN_CENTER";
		public const string ColIdUsInsert = "ID_US_INSERT";
		public const string ColDtInsert = "DT_INSERT";
		public const string ColIdUsUpdate = "ID_US_UPDATE";
		public const string ColDtUpdate = "DT_UPDATE";
		public const string ColUiSync = "UI_SYNC";

		public const string TableName = "ARC05_PRODUCTS";


		[BField(ColIsEnabled)]
		public bool IsEnabled;

		[BField(ColIdMainCenter)]
		public long IdMainCenter;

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
        /// The joins restrict the check to the revision that PRODUCT_CURRENT_REVISION marks as
        /// current, so filterCategory can test revision columns. Without a filter, the method only
        /// reports whether the product exists in idCenter with a current revision.
        /// </summary>
        public static bool IsProductInCategory(string filterCategory, Guid uiProduct, long idCenter)
        {
            var query = @" SELECT * 
                           FROM 
                                ARC05_PRODUCTS PROD 
                                INNER JOIN PRODUCT_CURRENT_REVISION CURREV ON PROD.UI_SYNC = CURREV.UI_PRODUCT 
                                INNER JOIN ARC06_PRODUCTS_REVISIONS PRODREV ON CURREV.UI_PRODUCT_REV = PRODREV.UI_SYNC
                          WHERE 
                                PROD.UI_SYNC = " + uiProduct.Q() + @" AND ID_MAIN_CENTER = " + idCenter.Q();

            if (!string.IsNullOrEmpty(filterCategory))
            {
                // Parentheses keep any OR in the caller's condition bound under the product and
                // center constraints.
                query = query + " AND (" + filterCategory + ") ";
            }
            var list = BObjectList.FromDb<Product>(query, null);
            
            // Any returned row counts as a match; a null or empty list means false.
            if(list == null || list.Count == 0) {
                return false;
            } else {
                return true;
            }
        }


		/// <summary>
		/// Fills each mapped field from the reader's current row by column name.
		/// </summary>
		public override void LoadFromDb(IDataReader r) {

			IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
			IdMainCenter = GetBoValueLong(r, ColIdMainCenter);
			IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			DtInsert = GetBoValueDatetime(r, ColDtInsert);
			IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			UiSync = GetBoValueGuid(r, ColUiSync);
		}
		#endregion
	}
}
