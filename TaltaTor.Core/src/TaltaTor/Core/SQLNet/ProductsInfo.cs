/*
 * Builds a products table filtered by word, barcode, category and center, then reads it back page
 * by page. The public CreateTempTable overloads pass through to the nested __ProductsInfo. Its
 * CreateTempTable turns the filters into a WHERE clause and recreates TMP_PROD_TABLE on the given
 * connection, sorted by description. It can then trim the table to a row limit.
 * GetListOfProductsWithFilter reads that table by ROWID range and converts the blob keys to Guid,
 * so CreateTempTable must run first on the same connection.
 */
using System;
using SQLite.Net;
using SQLite.Net.Attributes;
using System.Collections.Generic;
using TaltaTor.Core.Data;
using System.Linq;
using TaltaTor.Core.Logging;
 

namespace TaltaTor.Core.SQLNet
{
	/// <summary>
	/// Public result row; the Guid properties come from blob columns converted in GetListOfProduct.
	/// </summary>
	public class ProductsInfo
	{
		public int RowId
		{
			get;
			set;
		}

		public Guid UiProduct
		{
			get;
			set;
		}

		public string DsDescription
		{
			get;
			set;
		}

		public string CdErpCode
		{
			get;
			set;
		}

		public string CdBarcode
		{
			get;
			set;
		}

		public Guid UiProductRevision
		{
			get;
			set;
		}

		/// <summary>
		/// Needs TMP_PROD_TABLE to exist, so CreateTempTable must already have run on this
		/// connection.
		/// </summary>
		public static List<ProductsInfo> GetListOfProductsWithFilter(SQLiteConnection db, int? fromRowNumber, int? toRowNumber)
		{
			return __ProductsInfo.GetListOfProductsWithFilter(db, fromRowNumber, toRowNumber);
		}

		/// <summary>
		/// Il max rows è stato aggiunto per problemi di memoria, soluzione temporanea
		/// </summary>
		/// <param name="db"></param>
		/// <param name="filterCategory"></param>
		/// <param name="filterWord"></param>
		/// <param name="idCenter"></param>
		/// <param name="UiInstance"></param>
		/// <param name="limit"></param>
		public static void CreateTempTable(SQLiteConnection db, 
										   string filterCategory,
										   string filterWord, 
										   long idCenter, 
										   Guid UiInstance, 
										   int? limit)
		{
			// This overload has no barcode argument, so only word, category and center filters
			// apply.
			__ProductsInfo.CreateTempTable(db, null, filterCategory, filterWord, idCenter, UiInstance, limit);
		}

		public static void CreateTempTable(SQLiteConnection db, 
										   string filterCategory, 
										   string barcode, 
										   string filterWord, 
										   long idCenter, 
										   Guid UiInstance, 
										   int? limit)
		{
			__ProductsInfo.CreateTempTable(db, barcode, filterCategory, filterWord, idCenter, UiInstance, limit);
		}

		/// <summary>
		/// Row shape for SQLite mapping: the Column attributes bind result columns, and the keys
		/// stay raw byte arrays until converted.
		/// </summary>
		private class __ProductsInfo
		{
			[Column("ROWID")]
			public int RowId
			{
				get;
				set;
			}

			[Column("UI_PRODUCT")]
			public byte[] UiProduct
			{
				get;
				set;
			}

			[Column("DS_DESCRIPTION")]
			public string DsDescription
			{
				get;
				set;
			}

			[Column("CD_ERP_CODE")]
			public string CdErpCode
			{
				get;
				set;
			}

			[Column("CD_BARCODE")]
			public string CdBarcode
			{
				get;
				set;
			}

			[Column("UI_SYNC")]
			public byte[] UiProductRevision
			{
				get;
				set;
			}

			private static List<ProductsInfo> GetListOfProduct(SQLiteConnection db, 
															   int? fromRowNumber, 
															   int? toRowNumber)
			{
				// SELECT * leaves out ROWID, so it is named explicitly for paging.
				string query = "SELECT ROWID, * FROM TMP_PROD_TABLE";

				if (fromRowNumber != null && fromRowNumber != null)
				{
					// The lower bound is exclusive and the upper inclusive: from 20 and to 40 give
					// ROWIDs 21 to 40. The upper bound is applied only when a lower bound is
					// given.
					query += " WHERE ROWID > " + fromRowNumber.Value.Q();

					if(toRowNumber != null && toRowNumber != null)
						query += " AND ROWID <= " + toRowNumber.Value.Q();
				}

				var query_result = db.Query<__ProductsInfo>(query);

				// new Guid(byte[]) throws unless the blob has exactly 16 bytes, so a malformed
				// UI_PRODUCT or UI_SYNC value fails the whole read.
				List<ProductsInfo> products = query_result.Select(arg => new ProductsInfo
					{
						RowId = arg.RowId,
						UiProduct = new Guid(arg.UiProduct),
						DsDescription = arg.DsDescription,
						CdErpCode = arg.CdErpCode,
						CdBarcode = arg.CdBarcode,
						UiProductRevision = new Guid(arg.UiProductRevision)
					}).ToList();

				return products;
			}

			/// <summary>
			/// filter goes into the WHERE clause and filterCategory into an extra ANDed group, both
			/// as given. The caller must supply valid SQL.
			/// </summary>
			private static void CreateTempTable(SQLiteConnection db, 
												string barcode, 
												Guid UiInstance, 
												String filter, 
												string filterCategory = "")
			{
				List<string> fieldNames = new List<string>();

				fieldNames.Add("PRODREV.UI_PRODUCT AS UI_PRODUCT");
				fieldNames.Add("PRODREV.DS_DESCRIPTION AS DS_DESCRIPTION");
				fieldNames.Add("PRODREV.CD_ERP_CODE AS CD_ERP_CODE");
				fieldNames.Add("PRODREV.CD_BARCODE AS CD_BARCODE");
				fieldNames.Add("PRODREV.UI_SYNC AS UI_SYNC");

				string fields = String.Join(", ", fieldNames.ToArray());

				barcode = barcode.Q();

				// Creo la tabella temporanea con la query
				string query = " CREATE TABLE TMP_PROD_TABLE AS " +
								" SELECT * " +
								" FROM (" +
								"	SELECT " + 
									"	" + fields +
									"	FROM " + 
									"   ARC06_PRODUCTS_REVISIONS PRODREV " +
									"   INNER JOIN " +
									"    ARC05_PRODUCTS PROD " +
									"    ON PRODREV.UI_PRODUCT = PROD.UI_SYNC " +
									"   INNER JOIN " +
									"    PRODUCT_CURRENT_REVISION PRODCURREV " +
									"    ON ( " +
									"	   PROD.UI_SYNC = PRODCURREV.UI_PRODUCT " +
									"	   AND " +
									"       PRODREV.UI_SYNC = PRODCURREV.UI_PRODUCT_REV " +
									"   ) ";

				query += "    WHERE ";

				string filterWhere = filter;

				// When filter is non-empty, it is ANDed ahead of the enabled checks.
				if (filterWhere != "")
				{
					query += filterWhere + " AND ";
				}

				query += " PROD.IS_ENABLED = 1 AND PRODREV.IS_ENABLED = 1 ";
				if (!String.IsNullOrEmpty(filterCategory))
				{
					query += " AND ( " + filterCategory + " ) ";
				}

				// Rows are inserted in description order, so ROWID 1..n follows DS_DESCRIPTION;
				// both the row limit and paging rely on this.
				query += " ) " +
						"  ORDER BY " +
						" DS_DESCRIPTION; ";

				// Il primo comando serve ad eliminare la tabella temporanea nel caso in cui non venga eliminata, 
				// una volta ultimate le operazioni
				db.Execute("DROP TABLE IF EXISTS TMP_PROD_TABLE; ");
				// The DROP must come first, because CREATE TABLE fails when TMP_PROD_TABLE already
				// exists.
				db.Execute(query);
				
			}

			/// <summary>
			/// Metodo statico pubblico per restituire la lista dei prodotti filtrate 
			/// </summary>
			/// <param name="db"></param>
			/// <param name="fromRowNumber"></param>
			/// <param name="toRowNumber"></param>
			/// <returns></returns>
			public static List<ProductsInfo> GetListOfProductsWithFilter(SQLiteConnection db, int? fromRowNumber, int? toRowNumber)
			{
				return GetListOfProduct(db, fromRowNumber, toRowNumber);
			}

			public static void CreateTempTable(SQLiteConnection db, 
												string barcode, 
												string filterCategory, 
												string filterWord, 
												long idCenter, 
												Guid UiInstance, 
												int? limit)
			{
				// In caso di presenza di più filtri, eseguo l''OR'
				List<string> filter_list = new List<string>();

				// With no word or barcode this stays "1 = 1", so only the center and category
				// filters restrict the rows.
				string filterWhere = "1 = 1";

				// Aggiunta filtro by word
				if (!String.IsNullOrEmpty(filterWord))
				{
					// Tutte in like

					filter_list.Add(string.Format(" PRODREV.{0} like {1} ",
												  "DS_DESCRIPTION",
												  ("%" + filterWord + "%").Q()));

					// A word is matched as a substring of either description or ERP code: "ab"
					// becomes like "%ab%" on both columns.
					filter_list.Add(string.Format(" PRODREV.{0} like {1} ",
												  "CD_ERP_CODE",
												  ("%" + filterWord + "%").Q()));
				}

				// Aggiunta filtro by barcode
				if (!String.IsNullOrEmpty(barcode))
				{
					// Tutte in uguag

					filter_list.Add(string.Format(" PRODREV.{0} = {1} ",
												  "CD_BARCODE",
												  barcode.Q()));
				}

				// All word and barcode conditions are ORed together, so a row matching any one of
				// them qualifies.
				if (filter_list.Count > 0)
				{
					// Unisco tutti i filtri presenti
					filterWhere = String.Join(" OR ", filter_list);
				}

				// Costruisco la query definitiva
				string filter = "(" + filterWhere + ") AND " +
										" PROD." + "ID_MAIN_CENTER" + " = " + idCenter.Q();

				// Chiamato il metodo Create passando il filtro sopra costruito
				CreateTempTable(db, barcode, UiInstance, filter, filterCategory);

				// Only the first limit rows in description order are kept.
				if (limit != null)
					db.Execute("DELETE FROM TMP_PROD_TABLE WHERE ROWID > ?", limit.Value);
			}


		}



	}
}
