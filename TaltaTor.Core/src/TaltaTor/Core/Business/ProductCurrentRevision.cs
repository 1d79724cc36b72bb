/*
 * Maps rows of PRODUCT_CURRENT_REVISION, which link a product (UI_PRODUCT) to its current revision
 * (UI_PRODUCT_REV), and looks up that row by product. Product.IsProductInCategory joins through
 * the same table to reach ARC06_PRODUCTS_REVISIONS.
 */
using System;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	[BClass(TableName)]
	public class ProductCurrentRevision : BObject
	{
		#region BClass implementation

		public const string ColUiProduct = "UI_PRODUCT";
		public const string ColUiProductRev = "UI_PRODUCT_REV";		
		public const string ColIdUsInsert = "ID_US_INSERT";
		public const string ColDtInsert = "DT_INSERT";
		public const string ColIdUsUpdate = "ID_US_UPDATE";
		public const string ColDtUpdate = "DT_UPDATE";
		public const string ColUiSync = "UI_SYNC";

		public const string TableName = "PRODUCT_CURRENT_REVISION";


		[BField(ColUiProduct)]
		public Guid UiProduct;

		[BField(ColUiProductRev)]
		public Guid UiProductRev;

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
		/// Reads each mapped column of the reader's current row into its field by name.
		/// </summary>
		public override void LoadFromDb(IDataReader r) {

			UiProduct = GetBoValueGuid(r, ColUiProduct);
			UiProductRev = GetBoValueGuid(r, ColUiProductRev);
			IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			DtInsert = GetBoValueDatetime(r, ColDtInsert);
			IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			UiSync = GetBoValueGuid(r, ColUiSync);
		}
		#endregion
        #region QUERY
        /// <summary>
        /// Filters on UI_PRODUCT only, so it yields the link row for one product. Its UiProductRev
        /// matches the UI_SYNC of the current revision in ARC06_PRODUCTS_REVISIONS, the same join
        /// Product.IsProductInCategory uses.
        /// </summary>
        public static ProductCurrentRevision GetProdCurrRevFromUiProduct(Guid UiProduct)
        {
            string query = @" SELECT PRODCURREV.* FROM PRODUCT_CURRENT_REVISION PRODCURREV 
                                        WHERE PRODCURREV.UI_PRODUCT = " + UiProduct.Q();

            return BObjectList.ObjectFromDb<ProductCurrentRevision>(query);
        }

        #endregion
    }
}
