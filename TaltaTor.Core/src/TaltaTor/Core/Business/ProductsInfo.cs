/*
 * Looks up product revisions by barcode, by a text filter, by product, or by revision id, and maps
 * each row into a ProductsInfo. The list lookups build the same UNION of two SELECTs. The first
 * branch takes enabled products in their current revision, joined through
 * PRODUCT_CURRENT_REVISION. The second takes revisions stored in PRODUCT-type instance variables,
 * joined through WFL11, WFL14 and WFL04. Both branches select the same five PRODREV columns
 * aliased to plain names, which is what LoadFromDb reads, and UNION drops rows that appear in both
 * branches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// Informations about an Product
	/// </summary>
	public class ProductsInfo : BObject
	{
		[BField("UI_PRODUCT")]
		public Guid UiProduct;

		[BField("DS_DESCRIPTION")]
		public string DsDescription;

		[BField("CD_ERP_CODE")]
		public string CdErpCode;

		[BField("CD_BARCODE")]
		public string CdBarcode;

		/// <summary>
		/// Bound to the UI_SYNC of the revision row, so it identifies the revision, while UiProduct
		/// identifies the product that revision belongs to.
		/// </summary>
		[BField("UI_SYNC")]
		public Guid UiProductRevision;

		/// <summary>
		/// Matches the alias given to ARC06_PRODUCTS_REVISIONS in every query in this class, so
		/// each prefixed column is read from the revision row.
		/// </summary>
		private const string tablePrefix = "PRODREV.";

		/// <summary>
		/// Load Data from reader
		/// </summary>
		public override void LoadFromDb(IDataReader r)
		{
			// Each read uses the alias set in the SELECT lists below, not the table-qualified
			// name, so a query that omits one of these aliases fails to fill that field.
			UiProduct = GetBoValueGuid(r, "UI_PRODUCT");
			DsDescription = GetBoValueString(r, "DS_DESCRIPTION");
			CdErpCode = GetBoValueString(r, "CD_ERP_CODE");
			CdBarcode = GetBoValueString(r, "CD_BARCODE");
			UiProductRevision = GetBoValueGuid(r, "UI_SYNC");
		}

		public static string TablePrefix { get { return tablePrefix; } }
		
		/// <summary>
		/// Matches the exact barcode within the center held in PROD.ID_MAIN_CENTER. The condition
		/// is applied to both UNION branches, but the enabled checks only to the first. A revision
		/// already held by an instance variable is therefore returned even when it is disabled or
		/// no longer current.
		/// </summary>
		public static List<ProductsInfo> GetListOfProductsByBarcode(string barcode, long idCenter, Guid UiInstance)
		{
			List<string> fields = new List<string>();
			fields.Add(ProductsInfo.TablePrefix + "UI_PRODUCT AS UI_PRODUCT");
			fields.Add(ProductsInfo.TablePrefix + "DS_DESCRIPTION AS DS_DESCRIPTION");
			fields.Add(ProductsInfo.TablePrefix + "CD_ERP_CODE AS CD_ERP_CODE");
			fields.Add(ProductsInfo.TablePrefix + "CD_BARCODE AS CD_BARCODE");
			fields.Add(ProductsInfo.TablePrefix + "UI_SYNC AS UI_SYNC");

			// Both UNION branches select this same list in the same order, which is what lets
			// their rows line up and be deduplicated.
			var commaSeparatedFields = string.Join(", ", fields.ToArray());
			
			barcode = QueryFormatUtility.Q(barcode);

			string cond = "\t\t" + ProductsInfo.TablePrefix + "CD_BARCODE = " + barcode
				+ "   AND PROD.ID_MAIN_CENTER = " + QueryFormatUtility.Q(idCenter);
			
			string query = "\tSELECT " +
							"\t\t" + commaSeparatedFields +
							" \tFROM" +
							"\t\tARC06_PRODUCTS_REVISIONS PRODREV " +
							"\tINNER JOIN " +
							"\t\tARC05_PRODUCTS PROD" +
							"    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC" +
							"\tINNER JOIN " +
							"\t\tPRODUCT_CURRENT_REVISION PRODCURREV" +
							"    ON ( PROD.UI_SYNC =  PRODCURREV.UI_PRODUCT" +
							"   AND  PRODREV.UI_SYNC  =   PRODCURREV.UI_PRODUCT_REV ) ";

			// The fixed enabled checks come last, so the optional condition is joined to them with
			// a trailing AND.
			query += "    WHERE ";

			if (cond != "")
			{
				query = query + cond + " AND ";
			}
			query += " PROD.IS_ENABLED = 1 AND PRODREV.IS_ENABLED = 1 ";

			query = query + " UNION  SELECT      " +
							commaSeparatedFields +
							" \tFROM       WFL11_INSTANCES WFL11" +
							"    INNER JOIN        WFL14_INSTANCES_VARIABLES WFL14" +
							"    ON WFL11.UI_INSTANCE = WFL14.UI_INSTANCE" +
							"   INNER JOIN WFL04_MODELS_VARIABLES WFL04" +
							"    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE =  'PRODUCT')" +
							" \tINNER JOIN ARC06_PRODUCTS_REVISIONS PRODREV" +
							"    ON PRODREV.UI_SYNC = WFL14.UI_VALUE" +
							"   INNER JOIN \t\tARC05_PRODUCTS PROD" +
							"    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC";

			if (cond != "")
			{
				query = query + "\tWHERE " + cond;
				// The instance filter narrows only the second branch. For example, barcode 123 in
				// center 7 with Guid.Empty returns the current revisions with that barcode plus
				// any revision with that barcode stored in a variable of any instance, as long as
				// its product belongs to center 7.
				if (UiInstance != Guid.Empty)
				{
					query = query + " AND WFL11.UI_INSTANCE  =  " + QueryFormatUtility.Q(UiInstance);
				}
			}

			return BObjectList.FromDb<ProductsInfo>(query, null);
		}
		
		/// <summary>
		/// Same UNION as the barcode lookup, with the exact barcode match replaced by a LIKE test
		/// on three columns.
		/// </summary>
		public static List<ProductsInfo> GetListOfProductsWithFilter(string filterWord, long idCenter, Guid UiInstance)
		{
			List<string> fields = new List<string>();
			fields.Add(ProductsInfo.TablePrefix + "UI_PRODUCT AS UI_PRODUCT");
			fields.Add(ProductsInfo.TablePrefix + "DS_DESCRIPTION AS DS_DESCRIPTION");
			fields.Add(ProductsInfo.TablePrefix + "CD_ERP_CODE AS CD_ERP_CODE");
			fields.Add(ProductsInfo.TablePrefix + "CD_BARCODE AS CD_BARCODE");
			fields.Add(ProductsInfo.TablePrefix + "UI_SYNC AS UI_SYNC");

			var commaSeparatedFields = string.Join(", ", fields.ToArray());
			
			// Wrapping the word in % makes each LIKE a substring match: "bolt" matches "hex bolt
			// M8" in the description, ERP code or barcode. An empty word gives %%, which matches
			// any non-null value, and a % or _ in the word keeps its LIKE meaning.
			filterWord = QueryFormatUtility.Q("%" + filterWord + "%");

			string cond =
				"\t(\t" +
				ProductsInfo.TablePrefix + "DS_DESCRIPTION like " + filterWord + " " +
				"\t\tOR " +
				"\t\t" + ProductsInfo.TablePrefix + "CD_ERP_CODE like " + filterWord + " " +
				"\t\tOR " +
				"\t\t" + ProductsInfo.TablePrefix + "CD_BARCODE like " + filterWord + 
				    "     " + 
				    ")   AND        PROD.ID_MAIN_CENTER = " + QueryFormatUtility.Q(idCenter);
			
			string query = "\tSELECT " +
			               "\t\t" + commaSeparatedFields +
			               " \tFROM" +
			               "\t\tARC06_PRODUCTS_REVISIONS PRODREV " +
			               "\tINNER JOIN " +
			               "\t\tARC05_PRODUCTS PROD" +
			               "    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC" +
			               "\tINNER JOIN " +
			               "\t\tPRODUCT_CURRENT_REVISION PRODCURREV" +
			               "    ON ( PROD.UI_SYNC =  PRODCURREV.UI_PRODUCT" +
			               "   AND  PRODREV.UI_SYNC  =   PRODCURREV.UI_PRODUCT_REV ) ";

			query += "    WHERE ";
			
			if (cond != "")
			{
				query = query + cond + " AND ";
			}
			query += " PROD.IS_ENABLED = 1 AND PRODREV.IS_ENABLED = 1 ";

			query = query + " UNION  SELECT      " +
			            commaSeparatedFields +
			            " \tFROM       WFL11_INSTANCES WFL11" +
			            "    INNER JOIN        WFL14_INSTANCES_VARIABLES WFL14" +
			            "    ON WFL11.UI_INSTANCE = WFL14.UI_INSTANCE" +
			            "   INNER JOIN WFL04_MODELS_VARIABLES WFL04" +
			            "    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE =  'PRODUCT')" +
			            " \tINNER JOIN ARC06_PRODUCTS_REVISIONS PRODREV" +
			            "    ON PRODREV.UI_SYNC = WFL14.UI_VALUE" +
			            "   INNER JOIN \t\tARC05_PRODUCTS PROD" +
			            "    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC";

			if (cond != "")
			{
				query = query + "\tWHERE " + cond;
				// As in the barcode lookup, UiInstance narrows only the second branch.
				if (UiInstance != Guid.Empty)
				{
					query = query + " AND WFL11.UI_INSTANCE  =  " + QueryFormatUtility.Q(UiInstance);
				}
			}

			return BObjectList.FromDb<ProductsInfo>(query, null);
		}
		
		
		/// <summary>
		/// Overload of the barcode lookup that also applies filterCategory, in parentheses, to both
		/// branches; a null or empty filterCategory adds nothing.
		/// </summary>
		public static List<ProductsInfo> GetListOfProductsByBarcode(string filterCategory, string barcode, long idCenter, Guid UiInstance)
		{
			List<string> fields = new List<string>();
			fields.Add(ProductsInfo.TablePrefix + "UI_PRODUCT AS UI_PRODUCT");
			fields.Add(ProductsInfo.TablePrefix + "DS_DESCRIPTION AS DS_DESCRIPTION");
			fields.Add(ProductsInfo.TablePrefix + "CD_ERP_CODE AS CD_ERP_CODE");
			fields.Add(ProductsInfo.TablePrefix + "CD_BARCODE AS CD_BARCODE");
			fields.Add(ProductsInfo.TablePrefix + "UI_SYNC AS UI_SYNC");

			var commaSeparatedFields = string.Join(", ", fields.ToArray());
			
			barcode = QueryFormatUtility.Q(barcode);

			string cond = "       " + ProductsInfo.TablePrefix + "CD_BARCODE = " + barcode
				+ "   AND PROD.ID_MAIN_CENTER = " + QueryFormatUtility.Q(idCenter);
			
			var query = @"  SELECT        "
			            + commaSeparatedFields + @"    FROM       ARC06_PRODUCTS_REVISIONS PRODREV    INNER JOIN        ARC05_PRODUCTS PROD    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC   INNER JOIN        PRODUCT_CURRENT_REVISION PRODCURREV    ON ( PROD.UI_SYNC =  PRODCURREV.UI_PRODUCT   AND  PRODREV.UI_SYNC  =   PRODCURREV.UI_PRODUCT_REV ) ";

			// WHERE 1 = 1 is always true, so each later condition can start with AND whichever of
			// them are added.
			query += "    WHERE 1 = 1 ";
			
			if (cond != "")
			{
				query = query + " AND " + cond;
			}
			// The enabled checks apply to the first branch only; the second branch below gets the
			// barcode condition and filterCategory but no enabled checks.
			query += " AND  PROD.IS_ENABLED = 1 AND PRODREV.IS_ENABLED = 1 ";

			if (!string.IsNullOrEmpty(filterCategory))
			{
				query = query + " AND ( " + filterCategory + " ) ";
			}

			query = query + @" UNION  SELECT      " + 
			        commaSeparatedFields +
			    @"    FROM       WFL11_INSTANCES WFL11    INNER JOIN        WFL14_INSTANCES_VARIABLES WFL14    ON WFL11.UI_INSTANCE = WFL14.UI_INSTANCE   INNER JOIN WFL04_MODELS_VARIABLES WFL04    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE =  'PRODUCT')    INNER JOIN ARC06_PRODUCTS_REVISIONS PRODREV    ON PRODREV.UI_SYNC = WFL14.UI_VALUE   INNER JOIN        ARC05_PRODUCTS PROD    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC";

			query += "    WHERE  1 = 1";
			if (cond != "")
			{
				query = query + "  AND " + cond;
				if (UiInstance != Guid.Empty)
				{
					query = query + " AND WFL11.UI_INSTANCE  =  " + QueryFormatUtility.Q(UiInstance);
				}
			}
			// filterCategory is repeated for the second branch, so any column it names must exist
			// under the same alias in both branches; PRODREV and PROD do.
			if (!string.IsNullOrEmpty(filterCategory))
			{
				query = query + " AND (" + filterCategory + " )";
			}

			return BObjectList.FromDb<ProductsInfo>(query, null);
		}
		
		/// <summary>
		/// Combines the LIKE filter with filterCategory, then sorts the result and can cap the
		/// number of rows.
		/// </summary>
		public static List<ProductsInfo> GetListOfProductsWithFilter(string filterCategory, string filterWord, long idCenter, Guid UiInstance, int? limit)
		{
			List<string> fields = new List<string>();
			fields.Add(ProductsInfo.TablePrefix + "UI_PRODUCT AS UI_PRODUCT");
			fields.Add(ProductsInfo.TablePrefix + "DS_DESCRIPTION AS DS_DESCRIPTION");
			fields.Add(ProductsInfo.TablePrefix + "CD_ERP_CODE AS CD_ERP_CODE");
			fields.Add(ProductsInfo.TablePrefix + "CD_BARCODE AS CD_BARCODE");
			fields.Add(ProductsInfo.TablePrefix + "UI_SYNC AS UI_SYNC");

			var commaSeparatedFields = string.Join(", ", fields.ToArray());
			
			filterWord = QueryFormatUtility.Q("%" + filterWord + "%");

			string cond =
				"   (   " +
				ProductsInfo.TablePrefix + "DS_DESCRIPTION like " + filterWord +
				"        OR        " +
				ProductsInfo.TablePrefix + "CD_ERP_CODE like " + filterWord +
				"        OR        " +
				ProductsInfo.TablePrefix + "CD_BARCODE like " + filterWord + 
				    "     " + 
				    ")   AND        PROD.ID_MAIN_CENTER = " + QueryFormatUtility.Q(idCenter);
			
			// The UNION is wrapped in SELECT * FROM ( ... ), so the ORDER BY and LIMIT added below
			// apply to the combined rows rather than to the second branch alone.
			var query = @"  SELECT *  FROM (  SELECT        "
			            + commaSeparatedFields + @"    FROM       ARC06_PRODUCTS_REVISIONS PRODREV    INNER JOIN        ARC05_PRODUCTS PROD    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC   INNER JOIN        PRODUCT_CURRENT_REVISION PRODCURREV    ON ( PROD.UI_SYNC =  PRODCURREV.UI_PRODUCT   AND  PRODREV.UI_SYNC  =   PRODCURREV.UI_PRODUCT_REV ) ";

			query += "    WHERE 1 = 1 ";
			
			if (cond != "")
			{
				query = query + " AND " + cond;
			}
			query += " AND PROD.IS_ENABLED = 1 AND PRODREV.IS_ENABLED = 1 ";

			if (!string.IsNullOrEmpty(filterCategory))
			{
				query = query + " AND ( " + filterCategory + " ) ";
			}

			query = query + @" UNION  SELECT      " + 
			        commaSeparatedFields +
			    @"    FROM       WFL11_INSTANCES WFL11    INNER JOIN        WFL14_INSTANCES_VARIABLES WFL14    ON WFL11.UI_INSTANCE = WFL14.UI_INSTANCE   INNER JOIN WFL04_MODELS_VARIABLES WFL04    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE =  'PRODUCT')    INNER JOIN ARC06_PRODUCTS_REVISIONS PRODREV    ON PRODREV.UI_SYNC = WFL14.UI_VALUE   INNER JOIN        ARC05_PRODUCTS PROD    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC";

			query += "    WHERE  1 = 1 ";
			if (cond != "")
			{
				query = query + " AND " + cond;
				if (UiInstance != Guid.Empty)
				{
					query = query + " AND WFL11.UI_INSTANCE  =  " + QueryFormatUtility.Q(UiInstance);
				}
			}
			if (!string.IsNullOrEmpty(filterCategory))
			{
				query = query + " AND ( " + filterCategory + " ) ";
			}

			// Sorts the combined rows by the aliased DS_DESCRIPTION column.
			query =
				query + " )  ORDER BY  DS_DESCRIPTION";

			// With a null limit every matching row is returned; with limit 20 only the first 20
			// rows in description order are kept.
			if (limit.HasValue && limit.HasValue)
			{
				query = query + " LIMIT " + QueryFormatUtility.Q(limit.Value);
			}
			
			return BObjectList.FromDb<ProductsInfo>(query, null);
		}

		/// <summary>
		/// Reports whether the product whose PROD.UI_SYNC is uiProd, in the given center, survives
		/// the category-filtered UNION. It returns true on at least one row from either branch and
		/// false on a null or empty list. The match is on the product, not on a revision, so a
		/// current revision or one held by an instance variable both count.
		/// </summary>
		public static bool IsThisProductInFilteredListCategory(string filterCategory, Guid uiProd, long idCenter, Guid UiInstance)
		{
			List<string> fields = new List<string>();
			fields.Add(ProductsInfo.TablePrefix + "UI_PRODUCT AS UI_PRODUCT");
			fields.Add(ProductsInfo.TablePrefix + "DS_DESCRIPTION AS DS_DESCRIPTION");
			fields.Add(ProductsInfo.TablePrefix + "CD_ERP_CODE AS CD_ERP_CODE");
			fields.Add(ProductsInfo.TablePrefix + "CD_BARCODE AS CD_BARCODE");
			fields.Add(ProductsInfo.TablePrefix + "UI_SYNC AS UI_SYNC");

			var commaSeparatedFields = string.Join(", ", fields.ToArray());

			string cond =   "   (   PROD.UI_SYNC = " + QueryFormatUtility.Q(uiProd) + "   " + 
				    ")   AND        PROD.ID_MAIN_CENTER = " + QueryFormatUtility.Q(idCenter);
			
			var query = @"  SELECT        "
			            + commaSeparatedFields + @"    FROM       ARC06_PRODUCTS_REVISIONS PRODREV    INNER JOIN        ARC05_PRODUCTS PROD    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC   INNER JOIN        PRODUCT_CURRENT_REVISION PRODCURREV    ON ( PROD.UI_SYNC =  PRODCURREV.UI_PRODUCT   AND  PRODREV.UI_SYNC  =   PRODCURREV.UI_PRODUCT_REV ) ";

			query += "    WHERE 1 = 1 ";
			
			if (cond != "")
			{
				query = query + " AND " + cond;
			}
			query += " AND PROD.IS_ENABLED = 1 AND PRODREV.IS_ENABLED = 1 ";

			if (!string.IsNullOrEmpty(filterCategory))
			{
				query = query + " AND ( " + filterCategory + " ) ";
			}

			query = query + @" UNION  SELECT      " + 
			        commaSeparatedFields +
			        @"    FROM       WFL11_INSTANCES WFL11    INNER JOIN        WFL14_INSTANCES_VARIABLES WFL14    ON WFL11.UI_INSTANCE = WFL14.UI_INSTANCE   INNER JOIN WFL04_MODELS_VARIABLES WFL04    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE =  'PRODUCT')    INNER JOIN ARC06_PRODUCTS_REVISIONS PRODREV    ON PRODREV.UI_SYNC = WFL14.UI_VALUE   INNER JOIN        ARC05_PRODUCTS PROD    ON  PRODREV.UI_PRODUCT =  PROD.UI_SYNC";

			query += "    WHERE  1 = 1 ";
			if (cond != "")
			{
				query = query + " AND " + cond;
				if (UiInstance != Guid.Empty)
				{
					query = query + " AND WFL11.UI_INSTANCE  =  " + QueryFormatUtility.Q(UiInstance);
				}
			}
			if (!string.IsNullOrEmpty(filterCategory))
			{
				query = query + " AND ( " + filterCategory + " ) ";
			}

			var test = BObjectList.FromDb<ProductsInfo>(query, null);
			if (test == null || test.Count == 0)
			{
				return false;
			} else
				return true;
				
		}

		/// <summary>
		/// Reads one revision row by its UI_SYNC with no join, so no center, enabled or
		/// current-revision test applies. The unqualified UI_SYNC in the WHERE clause refers to
		/// PRODREV because it is the only table.
		/// </summary>
		public static ProductsInfo GetProductInfoFromUiRevision(Guid uiSyncRev)
		{
			List<string> fields = new List<string>();
			fields.Add(ProductsInfo.TablePrefix + "UI_PRODUCT AS UI_PRODUCT");
			fields.Add(ProductsInfo.TablePrefix + "DS_DESCRIPTION AS DS_DESCRIPTION");
			fields.Add(ProductsInfo.TablePrefix + "CD_ERP_CODE AS CD_ERP_CODE");
			fields.Add(ProductsInfo.TablePrefix + "CD_BARCODE AS CD_BARCODE");
			fields.Add(ProductsInfo.TablePrefix + "UI_SYNC AS UI_SYNC");

			var commaSeparatedFields = string.Join(", ", fields.ToArray());

			var query = @" SELECT " + commaSeparatedFields + " FROM ARC06_PRODUCTS_REVISIONS PRODREV " +
			            " WHERE UI_SYNC = " + QueryFormatUtility.Q(uiSyncRev);
			
			return BObjectList.ObjectFromDb<ProductsInfo>(query);
		}

	}
}
