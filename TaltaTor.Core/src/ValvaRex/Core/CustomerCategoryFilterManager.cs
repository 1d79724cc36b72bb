/*
 * Builds category and classification conditions for queries over entities, qualifying UI_ENTITY
 * with the prefix "ENTREV." by default. Each fragment compares that column with a subquery
 * returning UI_ENTITY from CAT_ENTITIES joined to CAT_CATEGORIES (alias CAT). An entity matches
 * when it holds a suitable category. Suitable categories are either an explicit list, or those in
 * the filter's classification that are also held by the current user, an entity, a product or a
 * list.
 */
using System.Collections.Generic;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using TaltaTor.Core.Data;
using ValvaRex.Workflows.Formula.Sql;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Core
{
    public class CustomerCategoryFilterManager : CategoryFilterManager
    {
        /// <summary>
        /// Stores the prefix and the ids read by GetClassificationByUser. The prefix is joined
        /// straight to UI_ENTITY, so it keeps its dot.
        /// </summary>
        public CustomerCategoryFilterManager(long idUser, long idCenter, string PrefixTableOfSQLQuery = "ENTREV.")
        {
            this.prefixTable = PrefixTableOfSQLQuery;
            this.idUser = idUser;
            this.idCenter = idCenter;
        }

        protected override string GetCategoryCondition(CategoryFilter filter, DataContainer dataContainer)
        {
            // A null category list gives an empty string instead of a condition.
            if (filter.Categories == null)
            {
                return "";
            }

            List<string> categories = new List<string>();
            foreach (Category category in filter.Categories)
            {
                // Evaluated "var" names and literal Text values, with null counted as empty, are
                // single-quoted with embedded quotes doubled.
                if (category.Type != null && category.Type == "var")
                {
                    string categoryName = this.EvaluateCategory(category, dataContainer);
                    // EvaluateCategory never returns null, so Replace can be called on its result
                    // directly.
                    categories.Add("'" + categoryName.Replace("'", "''") + "'");
                }
                else
                {
                    categories.Add("'" + (category.Text ?? string.Empty).Replace("'", "''") + "'");
                }
            }
            string categoryJoin = string.Join(",", categories);
            string subCondition = "CD_CATEGORY IN (" + categoryJoin + ")";

            // filter.Condition sits between the column and the subquery, so it must be an operator
            // that accepts a subquery, such as in or not in. Example: Condition "not in" with
            // category X gives "ENTREV.UI_ENTITY not in ( SELECT UI_ENTITY ... WHERE CD_CATEGORY
            // IN ('X')) ".
            string Condition = this.prefixTable + "UI_ENTITY " + filter.Condition + " " 
                + @" ( 
                    SELECT UI_ENTITY
                    FROM CAT_ENTITIES
                    INNER JOIN CAT_CATEGORIES  CAT
                        ON CAT.UI_SYNC = UI_CATEGORY
                    WHERE " + subCondition +
                ") ";
            return Condition;
        }

        protected override string GetClassificationByUser(CategoryFilter filter, DataContainer dataContainer)
        {
            string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
            // The inner subquery lists the category codes the user holds in this classification at
            // the current center. The outer test keeps CAT rows of the same classification whose
            // code is one of them.
            string classificationConditionWhere = @"CD_CLASSIFICATION = '" + classCode + @"' 
 AND
 CAT.CD_CATEGORY IN (
       SELECT CD_CATEGORY
       FROM  CAT_CATEGORIES
       INNER JOIN CAT_USERS
           ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
       WHERE 
            ID_US = " + this.idUser + @"
           AND 
            CD_CLASSIFICATION = '" + classCode + @"'
            AND 
            ID_CENTER = " + this.idCenter + @"
    ) ";

            // Classification variants always use IN and ignore filter.Condition.
            string Condition = this.prefixTable + "UI_ENTITY "
                + " IN " + @" ( 
                    SELECT UI_ENTITY
                    FROM CAT_ENTITIES
                    INNER JOIN CAT_CATEGORIES  CAT
                        ON CAT.UI_SYNC = UI_CATEGORY
                    WHERE " + classificationConditionWhere +
                ") ";

            return Condition;
        }

        protected override string GetClassificationByCustomerVariable(CategoryFilter filter, DataContainer dataContainer)
        {
	        var executor = new SqlFormulaExecutor();
	        var valueOfVariable = executor.ExecuteExpression(filter.Variable, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
	        // Null becomes Guid.Empty, and any other value must already be a Guid or the cast
	        // throws.
	        System.Guid UI_ENTITY = valueOfVariable == null ? System.Guid.Empty : (System.Guid) valueOfVariable;

	        string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
	        // This UI_ENTITY is the evaluated variable, not the outer column. Entities qualify
	        // when they hold, in this classification, a category code that the given entity also
	        // holds.
	        string classificationConditionWhere = @"CD_CLASSIFICATION = '" + classCode + @"' 
 AND
 CAT.CD_CATEGORY IN (
       SELECT CD_CATEGORY
       FROM  CAT_CATEGORIES
       INNER JOIN CAT_ENTITIES
           ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
       WHERE 
            UI_ENTITY = " + UI_ENTITY.Q() + @"
           AND 
            CD_CLASSIFICATION = '" + classCode + @"' 
     ) ";

	        string Condition = this.prefixTable + "UI_ENTITY "
				+ " IN " + @" ( 
                    SELECT UI_ENTITY
                    FROM CAT_ENTITIES
                    INNER JOIN CAT_CATEGORIES  CAT
                        ON CAT.UI_SYNC = UI_CATEGORY
                    WHERE " + classificationConditionWhere +
		        ") ";

	        return Condition;
        }

        protected override string GetClassificationByProductVariable(CategoryFilter filter, DataContainer dataContainer)
		{
			var executor = new SqlFormulaExecutor();
			var valueOfVariable = executor.ExecuteExpression(filter.Variable, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
			// Same conversion rules as the customer case. The subquery uses CAT_PRODUCTS to find
			// the product's category codes in the classification.
			System.Guid UI_PRODUCT = valueOfVariable == null ? System.Guid.Empty : (System.Guid)valueOfVariable;

			string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
			string classificationConditionWhere = @"CD_CLASSIFICATION = '" + classCode + @"' 
 AND
 CAT.CD_CATEGORY IN (
       SELECT CD_CATEGORY
       FROM  CAT_CATEGORIES
       INNER JOIN CAT_PRODUCTS
           ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
       WHERE 
            UI_PRODUCT = " + UI_PRODUCT.Q() + @"
           AND 
            CD_CLASSIFICATION = '" + classCode + @"' 
     ) ";

			string Condition = this.prefixTable + "UI_ENTITY "
				+ " IN " + @" ( 
                    SELECT UI_ENTITY
                    FROM CAT_ENTITIES
                    INNER JOIN CAT_CATEGORIES  CAT
                        ON CAT.UI_SYNC = UI_CATEGORY
                    WHERE " + classificationConditionWhere +
				") ";

			return Condition;
		}

        protected override string GetClassificationByListVariable(CategoryFilter filter, DataContainer dataContainer)
        {
            var executor = new SqlFormulaExecutor();
            var valueOfVariable = executor.ExecuteExpression(filter.Variable, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
            // The value goes through ToString and the Guid constructor, so a GUID string works as
            // well as a Guid. Non-GUID text throws FormatException.
            System.Guid UI_LIST = valueOfVariable == null ? System.Guid.Empty : new System.Guid(valueOfVariable.ToString());

            string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
            // Selects categories of the filter's classification whose code the evaluated list also
            // carries, per CAT_LISTS.
            string classificationConditionWhere = @"CD_CLASSIFICATION = '" + classCode + @"' 
 AND CD_CATEGORY IN (
       SELECT CD_CATEGORY
       FROM  CAT_CATEGORIES
       INNER JOIN CAT_LISTS
           ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
       WHERE 
            UI_LIST = " + UI_LIST.Q() + @"
           AND 
            CD_CLASSIFICATION = '" + classCode + @"' 
     ) ";

            string Condition = this.prefixTable + "UI_ENTITY "
                + " IN " + @" ( 
                    SELECT UI_ENTITY
                    FROM CAT_ENTITIES
                    INNER JOIN CAT_CATEGORIES  CAT
                        ON CAT.UI_SYNC = UI_CATEGORY
                    WHERE " + classificationConditionWhere +
                ") ";
            return Condition;
        }
    }
}
