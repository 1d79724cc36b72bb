/*
 * Represents one row of the product revisions table. Public fields are tagged with the column
 * names declared here, LoadFromDb copies a reader row into them, and the static lookups build SQL
 * text and pass it to BObjectList.ObjectFromDb to get a single ProductRevision. The remaining
 * static helpers are stand-alone price arithmetic plus two overloads that render up to several
 * discount values as one "a + b" string; they read no instance state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The table name here matches TableName and the literal used in TryGetProductByUiSync's query,
    /// so a rename has to touch all three.
    /// </summary>
    [BClass("ARC06_PRODUCTS_REVISIONS")]
    public class ProductRevision : BObject
    {
        /// <summary>
        /// Column-name constants shared by the BField attributes and by LoadFromDb, so each column
        /// name is spelled in one place.
        /// </summary>
        public const string ColUiProduct = "UI_PRODUCT";
        public const string ColCdErpCode = "CD_ERP_CODE";
        public const string ColCdBarcode = "CD_BARCODE";
        public const string ColDsDescription = "DS_DESCRIPTION";
        public const string ColFlPrice = "FL_PRICE";
        public const string ColFlDiscount1 = "FL_DISCOUNT1";
        public const string ColFlDiscount2 = "FL_DISCOUNT2";
        public const string ColFlDiscount3 = "FL_DISCOUNT3";
        public const string ColFlDiscount4 = "FL_DISCOUNT4";
        public const string ColFlDiscount5 = "FL_DISCOUNT5";
        public const string ColFlQty = "FL_QTY";
        public const string ColTxUm = "TX_UM";
        public const string ColFlVat = "FL_VAT";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";
        public const string TableName = "ARC06_PRODUCTS_REVISIONS";

        [BField(ColUiProduct)]
        public Guid UiProduct;
        
        [BField(ColCdErpCode)]
        public string CdErpCode;
        
        [BField(ColCdBarcode)]
        public string CdBarcode;
        
        [BField(ColDsDescription)]
        public string DsDescription;

        /// <summary>
        /// FlPrice, FlVat and the five discount fields hold percentages or amounts as plain
        /// doubles; the static price helpers below take such values as arguments rather than
        /// reading these fields.
        /// </summary>
        [BField(ColFlPrice)] public double FlPrice;

        [BField(ColFlDiscount1)]
        public double FlDiscount1;

        [BField(ColFlDiscount2)]
        public double FlDiscount2;

        [BField(ColFlDiscount3)]
        public double FlDiscount3;

        [BField(ColFlDiscount4)]
        public double FlDiscount4;

        [BField(ColFlDiscount5)]
        public double FlDiscount5;

        [BField(ColFlQty)] public double FlQty;

        [BField(ColTxUm)] public string TxUm;

        [BField(ColFlVat)] public double FlVat;

        [BField(ColIsEnabled)] public bool IsEnabled;

        /// <summary>
        /// The two user/date pairs record who inserted and who last updated the row.
        /// </summary>
        [BField(ColIdUsInsert)] public long IdUsInsert;

        [BField(ColDtInsert)] public DateTime DtInsert;

        [BField(ColIdUsUpdate)] public long IdUsUpdate;

        [BField(ColDtUpdate)] public DateTime DtUpdate;

        [BField(ColUiSync)] public Guid UiSync;

        /// <summary>
        /// Reads each mapped column by name through the base class's typed getters, so column order
        /// in the reader does not matter, but every listed column must be present in the result
        /// set.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            UiProduct = GetBoValueGuid(r, ColUiProduct);
            CdErpCode = GetBoValueString(r, ColCdErpCode);
            CdBarcode = GetBoValueString(r, ColCdBarcode);
            DsDescription = GetBoValueString(r, ColDsDescription);
            FlPrice = GetBoValueDouble(r, ColFlPrice);
            FlDiscount1 = GetBoValueDouble(r, ColFlDiscount1);
            FlDiscount2 = GetBoValueDouble(r, ColFlDiscount2);
            FlDiscount3 = GetBoValueDouble(r, ColFlDiscount3);
            FlDiscount4 = GetBoValueDouble(r, ColFlDiscount4);
            FlDiscount5 = GetBoValueDouble(r, ColFlDiscount5);
            FlQty = GetBoValueDouble(r, ColFlQty);
            TxUm = GetBoValueString(r, ColTxUm);
            FlVat = GetBoValueDouble(r, ColFlVat);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
        
        /// <summary>
        /// Despite the name, this looks up a revision row by its own UI_SYNC key, not by a product
        /// key.
        /// </summary>
        public static ProductRevision TryGetProductByUiSync(Guid uiProductRevision)
        {
            // An empty Guid short-circuits to null without querying.
            if (uiProductRevision == Guid.Empty)
            {
                return null;
            }
            string query = " SELECT * FROM ARC06_PRODUCTS_REVISIONS WHERE UI_SYNC = " + QueryFormatUtility.Q(uiProductRevision);
            return BObjectList.ObjectFromDb<ProductRevision>(query);
        }
        
        /// <summary>
        /// Finds a revision whose ERP code matches, limited to products of the given main center;
        /// unlike the lookups below, it does not join PRODUCT_CURRENT_REVISION, so it is not
        /// limited to the current revision.
        /// </summary>
        public static ProductRevision GetProductRevision(string filterCategory, string code, long idCenter)
        {
            string query = "select prodrev.*\r\n                    from\r\n                        arc05_products arc05\r\n                        inner join arc06_products_revisions prodrev on arc05.ui_sync = prodrev.ui_product\r\n                    where\r\n                        arc05.id_main_center = " + QueryFormatUtility.Q(idCenter) +
                        "\r\n                        and prodrev.cd_erp_code = " + QueryFormatUtility.Q(code);

            // A non-empty filter is ANDed on inside parentheses, so an OR within it cannot widen
            // the center and code conditions.
            if (!string.IsNullOrEmpty(filterCategory))
            {
                query = query + " AND (" + filterCategory + ") ";
            }

            return BObjectList.ObjectFromDb<ProductRevision>(query);
        }
        
        /// <summary>
        /// Resolves a product key to its current revision by going product, then
        /// PRODUCT_CURRENT_REVISION, then the revision row that table points to.
        /// </summary>
        public static ProductRevision GetLastProductRevision(Guid uiProduct)
        {
            string query = " SELECT ARC06.* FROM " +
							" ARC05_PRODUCTS ARC05" +
							" INNER JOIN PRODUCT_CURRENT_REVISION CUR" +
							"     ON ARC05.UI_SYNC = CUR.UI_PRODUCT" +
							" INNER JOIN ARC06_PRODUCTS_REVISIONS ARC06" +
							"     ON CUR.UI_PRODUCT_REV = ARC06.UI_SYNC" +
							" WHERE  " +
							"ARC05.UI_SYNC = " + QueryFormatUtility.Q(uiProduct);

            return BObjectList.ObjectFromDb<ProductRevision>(query);
        }

        public static ProductRevision TryGetCurrentProductRevisionByCdErpCode(string CdErpCode, long idCenter)
        {
            // A null or empty code returns null without querying.
            if (string.IsNullOrEmpty(CdErpCode))
            {
                return null;
            }
            // The join requires the current-revision entry to match on both the revision key and
            // the product key, and the product's main center limits results to one center.
            string query = " select prodRev.* from ARC06_PRODUCTS_REVISIONS prodRev " +
                " inner join PRODUCT_CURRENT_REVISION prodCurRev " +
                "      on (prodRev.UI_SYNC = prodCurRev.UI_PRODUCT_REV " +
                " and " +
                "  prodRev.UI_PRODUCT = prodCurRev.UI_PRODUCT ) " +
                " inner join ARC05_PRODUCTS prod " +
                "      on prod.UI_SYNC = prodCurRev.UI_PRODUCT" +
                " " +
                " where prodRev.CD_ERP_CODE = " + QueryFormatUtility.Q(CdErpCode) +
                "       and prod.ID_MAIN_CENTER = " + QueryFormatUtility.Q(idCenter);

            return BObjectList.ObjectFromDb<ProductRevision>(query);
        }

        /// <summary>
        /// Applies a percentage discount: price 100, discount 10 gives 100 - 10*100/100 = 90.
        /// </summary>
        public static double GetDiscountedPrice(double price, double discount)
        {
            return price - discount * price / 100;
        }

        /// <summary>
        /// Line total, e.g. unit price 90 and quantity 3 give 270.
        /// </summary>
        public static double GetCalculatedPrice(double price, double quantity)
        {
            return price * quantity;
        }

        /// <summary>
        /// Subtracts an absolute discount amount, not a percentage: 270 and 20 give a taxable base
        /// of 250.
        /// </summary>
        public static double GetTaxable(double price, double finalDiscount)
        {
            return price - finalDiscount;
        }

        /// <summary>
        /// Adds VAT as a percentage of the taxable base: 250 at 22 gives 250 + 55 = 305.
        /// </summary>
        public static double GetFinalPrice(double taxable, double vat)
        {
            return taxable + taxable * vat / 100;
        }

        /// <summary>
        /// Joins the non-empty entries with " + ", so ["10", null, "", "5"] gives "10 + 5"; a null
        /// list throws on ForEach.
        /// </summary>
        public static string GetFullDiscount(List<string> discounts)
        {
            var discountFound = new List<string>();
            discounts.ForEach(x =>
            {
                if (!String.IsNullOrEmpty(x))
                {
                    discountFound.Add(x);
                }
            });
            var fullDiscount = string.Join(" + ", discountFound);
            // When every entry is null or empty the join yields an empty string, and null is
            // returned instead.
            if (!String.IsNullOrEmpty(fullDiscount))
            {
                return fullDiscount;
            }

            return null;
        }

        /// <summary>
        /// Converts each value with the current culture's ToString, so 2.5 may render as "2,5"
        /// depending on culture; (10, null, 5) gives "10 + 5".
        /// </summary>
        public static string GetFullDiscount(params double?[] discounts)
        {
            var discountsStrings = new List<string>();
            discounts.ToList().ForEach(d =>
            {
                if (d.HasValue)
                {
                    discountsStrings.Add(d.Value.ToString());
                }
                else
                {
                    // Null values are kept as null strings here and dropped by the string
                    // overload, so a missing discount leaves no empty slot.
                    discountsStrings.Add(null);
                }
            });

            return GetFullDiscount(discountsStrings);
        }
    }
}
