/*
 * Builds SQL WHERE fragments that restrict users by category for the CategoryFilterManager base
 * class. Each override returns "ID_US <op> (subquery)" over CAT_USERS joined with CAT_CATEGORIES,
 * and every subquery is limited to CAT.ID_CENTER equal to the manager's center. The filters cover
 * a fixed or evaluated category list, the current user's categories, and the categories linked to
 * a product, customer or list id from a formula variable. Text is inlined with its quotes doubled;
 * idUser and idCenter are inlined as numbers.
 */
using System;
using System.Collections.Generic;
using ValvaRex.Enums.Formula.Model;
using TaltaTor.Core.Data;
using ValvaRex.Workflows.Formula.Sql;

namespace ValvaRex.Core
{
	internal class UserCategoryFilterManager : CategoryFilterManager
	{
		/// <summary>
		/// prefixTable is put before ID_US to address the outer query's table, defaulting to
		/// "ADM01."; idCenter limits every fragment, and idUser is used only by
		/// GetClassificationByUser.
		/// </summary>
		public UserCategoryFilterManager(long idUser, long idCenter, string PrefixTableOfSQLQuery="ADM01.") : base()
		{
			this.prefixTable = PrefixTableOfSQLQuery;
			this.idUser = idUser;
			this.idCenter = idCenter;
		}

		/// <summary>
		/// Doubles each single quote so the value cannot end its SQL literal early; null stays null
		/// and shows up as an empty literal.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			return value?.Replace("'", "''");
		}

		protected override string GetCategoryCondition(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilter filter, DataContainer dataContainer)
		{
			// Null categories add no condition (empty string), while an empty list gives an IN ()
			// that matches nothing.
			if(filter.Categories == null)
				return "";

			List<string> trueCategories = new List<string>();
			foreach(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.Category category in filter.Categories)
			{
				// A "var" category is turned into text by EvaluateCategory; other categories
				// contribute their Text unchanged.
				if(category.Type != null && category.Type == "var")
				{
					string evaluatedCategory = this.EvaluateCategory(category, dataContainer);
					trueCategories.Add($"'{EscapeSqlText(evaluatedCategory)}'");
					continue;
				}

				trueCategories.Add($"'{EscapeSqlText(category.Text)}'");
			}

			string categoriesStr = String.Join(",", trueCategories);
			// An empty non-null list gives "CD_CATEGORY IN ()", which SQLite takes as matching no row.
			string categoryCondition = $"CD_CATEGORY IN ({categoriesStr})";

			// The center restriction is applied before the category test, and filter.Condition
			// supplies the operator that joins ID_US to the subquery.
			string where = prefixTable + $@"ID_US {filter.Condition} ( SELECT ID_US FROM CAT_USERS INNER JOIN CAT_CATEGORIES  CAT     ON CAT.UI_SYNC = UI_CATEGORY WHERE   CAT.ID_CENTER = {this.idCenter} AND {categoryCondition}) ";

			return where;
		}

		protected override string GetClassificationByCustomerVariable(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilter filter, DataContainer dataContainer)
		{
			SqlFormulaExecutor executor = new SqlFormulaExecutor();
			// A null variable result becomes Guid.Empty; a non-null value that is not a boxed Guid
			// makes the cast throw.
			object variableValue = executor.ExecuteExpression(filter.Variable, dataContainer, ValvaRex.Enums.Model.ModelVariable.ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
			Guid uiProduct = (variableValue == null) ? Guid.Empty : (Guid)variableValue;

			// Users qualify when one of their categories in this center and classification is also
			// a category of the customer entity held in the variable.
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
prefixTable + $@"ID_US IN  ( SELECT ID_US FROM CAT_USERS INNER JOIN CAT_CATEGORIES  CAT     ON CAT.UI_SYNC = UI_CATEGORY WHERE   CAT.ID_CENTER = {this.idCenter} AND {categoryWhere}) ";

			return where;
		}

		protected override string GetClassificationByProductVariable(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilter filter, DataContainer dataContainer)
		{
			SqlFormulaExecutor executor = new SqlFormulaExecutor();
			// The variable holds a product id and is cast to Guid, with null mapped to Guid.Empty.
			object variableValue = executor.ExecuteExpression(filter.Variable, dataContainer, ValvaRex.Enums.Model.ModelVariable.ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
			Guid uiProduct = (variableValue == null) ? Guid.Empty : (Guid)variableValue;

			// Users qualify when they share, within the classification, a category with that
			// product.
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
prefixTable + $@"ID_US IN  ( SELECT ID_US FROM CAT_USERS INNER JOIN CAT_CATEGORIES  CAT     ON CAT.UI_SYNC = UI_CATEGORY WHERE   CAT.ID_CENTER = {this.idCenter} AND {categoryWhere}) ";

			return where;
		}

		protected override string GetClassificationByListVariable(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilter filter, DataContainer dataContainer)
		{
			SqlFormulaExecutor executor = new SqlFormulaExecutor();
			object variableValue = executor.ExecuteExpression(filter.Variable, dataContainer, ValvaRex.Enums.Model.ModelVariable.ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
			// Parsed through ToString, so both Guid and string values work; text that is not a
			// Guid throws FormatException.
			Guid uiProduct = (variableValue == null) ? Guid.Empty : new Guid(variableValue.ToString());

			// Users qualify when they share, within the classification, a category with the list
			// from the variable.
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
prefixTable + $@"ID_US IN  ( SELECT ID_US FROM CAT_USERS INNER JOIN CAT_CATEGORIES  CAT     ON CAT.UI_SYNC = UI_CATEGORY WHERE   CAT.ID_CENTER = {this.idCenter} AND {categoryWhere}) ";

			return where;
		}

		protected override string GetClassificationByUser(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilter filter, DataContainer dataContainer)
		{
			// Users qualify when they hold, in the center, a category of the filter's
			// classification that the current user also holds there, which includes the current
			// user.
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


			// The outer center test and the inner ID_CENTER test both use the manager's idCenter.
			string where = prefixTable + $@"ID_US IN  ( SELECT ID_US FROM CAT_USERS INNER JOIN CAT_CATEGORIES  CAT     ON CAT.UI_SYNC = UI_CATEGORY WHERE   CAT.ID_CENTER = {this.idCenter} AND {categoryWhere}) ";

			return where;
		}
	}
}
