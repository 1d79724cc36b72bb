/*
 * Builds SQL WHERE fragments that restrict products by category for the CategoryFilterManager base
 * class. Each override puts together a subquery over CAT_PRODUCTS and CAT_CATEGORIES and returns
 * "UI_PRODUCT <op> (subquery)", with the outer column prefixed by prefixTable. The filters match a
 * fixed or evaluated category list, the current user's categories, or the categories linked to a
 * product, customer or list id taken from a formula variable. Text values go into the SQL inline
 * after their quotes are doubled, and numeric ids are inlined as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using TaltaTor.Core.Data;
using ValvaRex.Workflows.Formula.Sql;

namespace ValvaRex.Core
{
	public class ProductCategoryFilterManager : CategoryFilterManager
	{
		/// <summary>
		/// prefixTable is put before UI_PRODUCT so the fragment points at the outer query's table;
		/// it defaults to "PRODREV.". idUser and idCenter feed only GetClassificationByUser.
		/// </summary>
		public ProductCategoryFilterManager(long idUser, long idCenter, string PrefixTableOfSQLQuery = "PRODREV.") : base()
		{
			this.prefixTable = PrefixTableOfSQLQuery;
			this.idUser = idUser;
			this.idCenter = idCenter;
		}

		/// <summary>
		/// Doubles single quotes so text stays inside its SQL literal, e.g. O'Neil becomes O''Neil.
		/// Null passes through as null, which interpolation turns into an empty literal.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			return value?.Replace("'", "''");
		}

		protected override string GetCategoryCondition(CategoryFilter filter, DataContainer dataContainer)
		{
			// A null category list yields an empty string, so no condition is added at all, unlike
			// an empty list.
			if(filter.Categories == null)
				return "";

			List<string> trueCategories = new List<string>();
			foreach(Category category in filter.Categories)
			{
				// Categories of type "var" get their value from EvaluateCategory on the data
				// container; the rest use their literal Text. For example, literal "A" plus a var
				// that evaluates to "B" gives CD_CATEGORY IN ('A','B').
				if(category.Type != null && category.Type == "var")
				{
					string evaluatedCategory = EvaluateCategory(category, dataContainer);
					trueCategories.Add($"'{EscapeSqlText(evaluatedCategory)}'");
					continue;
				}

				trueCategories.Add($"'{EscapeSqlText(category.Text)}'");
			}

			string categoriesStr = String.Join(",", trueCategories);
			// An empty but non-null category list produces "CD_CATEGORY IN ()", which SQLite takes
			// as matching no row.
			string categoryCondition = $"CD_CATEGORY IN ({categoriesStr})";

			// filter.Condition is inserted as written as the operator between the column and the
			// subquery.
			string where = $@"{prefixTable}UI_PRODUCT {filter.Condition} ( SELECT UI_PRODUCT FROM CAT_PRODUCTS INNER JOIN CAT_CATEGORIES  CAT     ON CAT.UI_SYNC = UI_CATEGORY WHERE {categoryCondition}) ";

			return where;
		}

		protected override string GetClassificationByUser(CategoryFilter filter, DataContainer dataContainer)
		{
			// Keeps products in the filter's classification whose category also appears among the
			// current user's categories of that classification in the current center.
			string categoryWhere =
				$@"CD_CLASSIFICATION = '{EscapeSqlText(filter.Class)}'  AND CAT.CD_CATEGORY IN (
												SELECT CD_CATEGORY
												FROM  CAT_CATEGORIES
												INNER JOIN CAT_USERS
													ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
												WHERE 
													ID_US = {idUser} 
													AND 
													CD_CLASSIFICATION = '{EscapeSqlText(filter.Class)}'
													AND
													ID_CENTER = {idCenter}
										) ";


			string where = $@"{prefixTable}UI_PRODUCT IN  ( SELECT UI_PRODUCT FROM CAT_PRODUCTS INNER JOIN CAT_CATEGORIES  CAT     ON CAT.UI_SYNC = UI_CATEGORY WHERE {categoryWhere}) ";

			return where;
		}

		protected override string GetClassificationByProductVariable(CategoryFilter filter, DataContainer dataContainer)
		{
			SqlFormulaExecutor executor = new SqlFormulaExecutor();
			// The variable is evaluated as the nullable .NET type of filter.ValueType. A null
			// result becomes Guid.Empty, and a non-null value that is not a Guid throws
			// InvalidCastException on the cast.
			object variableValue = executor.ExecuteExpression(filter.Variable, dataContainer, ValvaRex.Enums.Model.ModelVariable.ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
			Guid uiProduct = (variableValue == null) ? Guid.Empty : (Guid)variableValue;

			// Keeps products that share, within the filter's classification, a category with the
			// product whose id the variable produced.
			string categoryWhere =
				$@"CD_CLASSIFICATION = '{EscapeSqlText(filter.Class)}'  AND " +
				$@" CAT.CD_CATEGORY IN (
												SELECT CD_CATEGORY
												FROM  CAT_CATEGORIES
												INNER JOIN CAT_PRODUCTS
													ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
												WHERE 
													UI_PRODUCT = {uiProduct.Q()} 
													AND 
													CD_CLASSIFICATION = '{EscapeSqlText(filter.Class)}'
										) ";


			string where =
$@"{prefixTable}UI_PRODUCT IN  (
            SELECT UI_PRODUCT
            FROM CAT_PRODUCTS
            INNER JOIN CAT_CATEGORIES  CAT
                ON CAT.UI_SYNC = UI_CATEGORY
            WHERE {categoryWhere}) ";

			return where;
		}

		protected override string GetClassificationByCustomerVariable(CategoryFilter filter, DataContainer dataContainer)
		{
			SqlFormulaExecutor executor = new SqlFormulaExecutor();
			// The evaluated variable is treated as a customer entity id; null becomes Guid.Empty,
			// and a non-Guid value makes the cast throw.
			object variableValue = executor.ExecuteExpression(filter.Variable, dataContainer, ValvaRex.Enums.Model.ModelVariable.ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
			Guid uiProduct = (variableValue == null) ? Guid.Empty : (Guid)variableValue;

			// Category candidates come from CAT_ENTITIES for that entity and classification, so
			// products must share one of the entity's categories.
			string categoryWhere =
				$@"CD_CLASSIFICATION = '{EscapeSqlText(filter.Class)}'  AND " +
				$@" CAT.CD_CATEGORY IN (
												SELECT CD_CATEGORY
												FROM  CAT_CATEGORIES
												INNER JOIN CAT_ENTITIES
													ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
												WHERE 
													UI_ENTITY = {uiProduct.Q()} 
													AND 
													CD_CLASSIFICATION = '{EscapeSqlText(filter.Class)}'
										) ";


			string where =
$@"{prefixTable}UI_PRODUCT IN  (
            SELECT UI_PRODUCT
            FROM CAT_PRODUCTS
            INNER JOIN CAT_CATEGORIES  CAT
                ON CAT.UI_SYNC = UI_CATEGORY
            WHERE {categoryWhere}) ";

			return where;
		}

		protected override string GetClassificationByListVariable(CategoryFilter filter, DataContainer dataContainer)
		{
			SqlFormulaExecutor executor = new SqlFormulaExecutor();
			object variableValue = executor.ExecuteExpression(filter.Variable, dataContainer, ValvaRex.Enums.Model.ModelVariable.ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
			// Unlike the product and customer variants, the value is parsed from its string form.
			// A string holding a Guid is accepted, and text that does not parse throws
			// FormatException.
			Guid uiProduct = (variableValue == null) ? Guid.Empty : new Guid(variableValue.ToString());

			// Category candidates come from CAT_LISTS rows for that list id and classification.
			string categoryWhere =
				$@"CD_CLASSIFICATION = '{EscapeSqlText(filter.Class)}'  AND " +
				$@" CAT.CD_CATEGORY IN (
												SELECT CD_CATEGORY
												FROM  CAT_CATEGORIES
												INNER JOIN CAT_LISTS
													ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
												WHERE 
													UI_LIST = {uiProduct.Q()} 
													AND 
													CD_CLASSIFICATION = '{EscapeSqlText(filter.Class)}'
										) ";


			string where =
$@"{prefixTable}UI_PRODUCT IN  (
            SELECT UI_PRODUCT
            FROM CAT_PRODUCTS
            INNER JOIN CAT_CATEGORIES  CAT
                ON CAT.UI_SYNC = UI_CATEGORY
            WHERE {categoryWhere}) ";

			return where;
		}
	}
}
