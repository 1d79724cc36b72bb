/*
 * Builds category and classification conditions for queries over the category table itself,
 * qualified by default with "CAT.". Each fragment tests either the qualified CD_CATEGORY or
 * UI_SYNC. The UI_SYNC test goes through a subquery over CAT_CATEGORIES aliased C, whose rows must
 * match the filter's classification code. They must also have a category code tied to the current
 * user, an entity, a product or a list. Entity, product and list identifiers come from evaluating
 * filter.Variable, while the user case uses the ids stored by the constructor.
 */
using System.Collections.Generic;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using TaltaTor.Core.Data;
using ValvaRex.Workflows.Formula.Sql;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Core
{
	public class CategoryListCategoryFilterManager : CategoryFilterManager
	{
		/// <summary>
		/// Stores the table prefix and the user and center ids read later by
		/// GetClassificationByUser. The prefix is concatenated directly with the column name, so it
		/// must carry its own dot.
		/// </summary>
		public CategoryListCategoryFilterManager(long idUser, long idCenter, string PrefixTableOfSQLQuery = "CAT.")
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
            // A "var" category is evaluated to its name through EvaluateCategory, and any other
            // entry uses its Text, with null counted as empty. Both are wrapped in single quotes,
            // with embedded quotes doubled.
            foreach (Category category in filter.Categories)
            {
                if (category.Type != null && category.Type == "var")
                {
                    string categoryName = this.EvaluateCategory(category, dataContainer);
                    categories.Add("'" + categoryName.ToString().Replace("'", "''") + "'");
                }
                else
                {
                    categories.Add("'" + (category.Text ?? string.Empty).Replace("'", "''") + "'");
                }
            }
            // Example: categories A and O'K produce "CAT.CD_CATEGORY IN ('A','O''K')". The
            // filter's Condition is not used here, and the test is always IN.
            string categoryJoin = string.Join(",", categories);
            string ConditionString = "CD_CATEGORY IN (" + categoryJoin + ")";

            return this.prefixTable + ConditionString;
        }


        protected override string GetClassificationByUser(CategoryFilter filter, DataContainer dataContainer)
        {
            // The class code is escaped once and used both in the outer C.CD_CLASSIFICATION test
            // and inside the nested subquery.
            string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
            // The inner subquery lists the category codes the user holds in this classification at
            // the current center, from CAT_USERS joined on the category's UI_SYNC.
            string ClassificationCondition = @" C.CD_CLASSIFICATION = '" + classCode + @"' 
 AND
 C.CD_CATEGORY IN (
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

            string Condition = this.prefixTable + "UI_SYNC IN "
                + " ( SELECT UI_SYNC FROM CAT_CATEGORIES C " +
                " WHERE " + ClassificationCondition + ") ";

            return Condition;
        }

        protected override string GetClassificationByCustomerVariable(CategoryFilter filter, DataContainer dataContainer)
        {
            var executor = new SqlFormulaExecutor();
            var valueOfVariable = executor.ExecuteExpression(filter.Variable, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
            // A null result maps to Guid.Empty. A non-null result is cast directly, so anything
            // other than a boxed Guid throws InvalidCastException.
            System.Guid UI_ENTITY = valueOfVariable == null ? System.Guid.Empty : (System.Guid)valueOfVariable;

            string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
            // Keeps C rows of the filter's classification whose code is among the codes the
            // evaluated entity holds, per CAT_ENTITIES, in that same classification.
            string ClassificationCondition = @" C.CD_CLASSIFICATION = '" + classCode + @"' 
 AND
 C.CD_CATEGORY IN (
       SELECT CD_CATEGORY
       FROM  CAT_CATEGORIES
       INNER JOIN CAT_ENTITIES
           ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
       WHERE 
            UI_ENTITY = " + UI_ENTITY.Q() + @"
           AND 
            CD_CLASSIFICATION = '" + classCode + @"' 
     ) ";

            string Condition = this.prefixTable + "UI_SYNC IN "
                + " ( SELECT UI_SYNC FROM CAT_CATEGORIES C " +
                " WHERE " + ClassificationCondition + " ) ";

            return Condition;

        }

        protected override string GetClassificationByProductVariable(CategoryFilter filter, DataContainer dataContainer)
	    {

			var executor = new SqlFormulaExecutor();
			var valueOfVariable = executor.ExecuteExpression(filter.Variable, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
			// Same rules as the customer case: null gives Guid.Empty and any non-Guid value fails
			// the cast. The subquery joins CAT_PRODUCTS and matches UI_PRODUCT.
			System.Guid UI_PRODUCT = valueOfVariable == null ? System.Guid.Empty : (System.Guid)valueOfVariable;

			string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
			string ClassificationCondition = @" C.CD_CLASSIFICATION = '" + classCode + @"' 
 AND
 C.CD_CATEGORY IN (
       SELECT CD_CATEGORY
       FROM  CAT_CATEGORIES
       INNER JOIN CAT_PRODUCTS
           ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
       WHERE 
            UI_PRODUCT = " + UI_PRODUCT.Q() + @"
           AND 
            CD_CLASSIFICATION = '" + classCode + @"' 
     ) ";
			string Condition = this.prefixTable + "UI_SYNC IN "
				+ " ( SELECT UI_SYNC FROM CAT_CATEGORIES C " +
				" WHERE " + ClassificationCondition + ") ";

			return Condition;
		}

        protected override string GetClassificationByListVariable(CategoryFilter filter, DataContainer dataContainer)
        {
            var executor = new SqlFormulaExecutor();
            var valueOfVariable = executor.ExecuteExpression(filter.Variable, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
            // Unlike the customer and product cases, the value goes through ToString and the Guid
            // constructor, so a GUID string is accepted too. Text that is not a GUID throws
            // FormatException.
            System.Guid UI_LIST = valueOfVariable == null ? System.Guid.Empty : new System.Guid(valueOfVariable.ToString());

            var UI_LIST_WHERE_CONDITION= UI_LIST.Q();

            string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
            // Here C.CD_CATEGORY refers to the alias C, as in the other classification variants.
            string ClassificationCondition = @"CD_CLASSIFICATION = '" + classCode + @"' 
 AND
 C.CD_CATEGORY IN (
       SELECT CD_CATEGORY
       FROM  CAT_CATEGORIES
       INNER JOIN CAT_LISTS
           ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
       WHERE 
            UI_LIST = " + UI_LIST_WHERE_CONDITION + @"
           AND 
            CD_CLASSIFICATION = '" + classCode + @"' 
     ) ";

            // The outer fragment keeps rows whose prefixed UI_SYNC is one of the C rows selected
            // above. It always uses IN, ignoring filter.Condition.
            string Condition = this.prefixTable + "UI_SYNC IN "
                + " ( SELECT UI_SYNC FROM CAT_CATEGORIES C " +
                " WHERE " + ClassificationCondition + ") ";

            return Condition;
        }
    }
    
}
