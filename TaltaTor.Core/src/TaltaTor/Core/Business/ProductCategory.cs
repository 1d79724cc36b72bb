/*
 * Maps rows of CAT_PRODUCTS, the link table that ties a product Guid in UI_PRODUCT to a category
 * through UI_CATEGORY. Category and Classification join this table for the Product entity type,
 * matching UI_CATEGORY against the category's UI_SYNC.
 */
using System;
using System.Data;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    [BClass("CAT_PRODUCTS")]
    public class ProductCategory : BObject
    {
        public const string ColUiProduct = "UI_PRODUCT";
        public const string ColUiCategory = "UI_CATEGORY";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "CAT_PRODUCTS";

        [BField(ColUiProduct)]
        public Guid UiProduct;

        [BField(ColUiCategory)]
        public Guid UiCategory;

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
        /// Reads every column of the reader's current row by name into its field. The names come
        /// from the same constants as the BField attributes, so both stay in step.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            this.UiProduct = GetBoValueGuid(r, ColUiProduct);
            this.UiCategory = GetBoValueGuid(r, ColUiCategory);
            this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
            this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            this.UiSync = GetBoValueGuid(r, ColUiSync);
        }
    }
}
