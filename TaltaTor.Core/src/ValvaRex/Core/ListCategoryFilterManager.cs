/*
 * Builds category and classification conditions for queries over list rows, qualifying UI_SYNC
 * with "WFL00_CHILDREN." by default. Each fragment compares that column with a subquery returning
 * UI_LIST from CAT_LISTS joined to CAT_CATEGORIES (alias CAT), so a row matches when it carries a
 * suitable category. Suitable categories are an explicit list, or those in the filter's
 * classification shared with the current user, an entity, a product or a list. It also overrides
 * both variable-condition modes so the compared column carries the WFL00_CHILDREN qualifier.
 */
using System.Collections.Generic;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using TaltaTor.Core.Data;
using ValvaRex.Workflows.Formula.Sql;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Core
{
	public class ListCategoryFilterManager : CategoryFilterManager
	{
		#region Constructors

		/// <summary>
		/// Stores the prefix, which is joined straight to UI_SYNC and so keeps its dot. Also stores
		/// the user and center ids read by GetClassificationByUser.
		/// </summary>
		public ListCategoryFilterManager(long idUser, long idCenter, string PrefixTableOfSQLQuery = "WFL00_CHILDREN.")
		{
			this.prefixTable = PrefixTableOfSQLQuery;
			this.idUser = idUser;
			this.idCenter = idCenter;
		}

		#endregion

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
                    categories.Add("'" + categoryName.ToString().Replace("'", "''") + "'");
                }
                else
                {
                    categories.Add("'" + (category.Text ?? string.Empty).Replace("'", "''") + "'");
                }
            }
            string categoryJoin = string.Join(",", categories);
            string subCondition = "CD_CATEGORY IN (" + categoryJoin + ")";

            // filter.Condition must accept a subquery. Example: Condition "in" with categories A
            // and B gives "WFL00_CHILDREN.UI_SYNC  in ( SELECT UI_LIST FROM CAT_LISTS ... WHERE
            // CD_CATEGORY IN ('A','B')) ".
            string Condition = this.prefixTable + "UI_SYNC  " + filter.Condition + " "
                + @" ( 
                    SELECT UI_LIST
                    FROM CAT_LISTS
                    INNER JOIN CAT_CATEGORIES  CAT
                        ON CAT.UI_SYNC = UI_CATEGORY
                    WHERE " + subCondition +
                ") ";
            return Condition;
        }

        protected override string GetClassificationByUser(CategoryFilter filter, DataContainer dataContainer)
        {
            string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
            // The inner subquery lists the codes the user holds in this classification at the
            // current center, and CAT rows of that classification must carry one of them.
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
            string Condition = this.prefixTable + "UI_SYNC " 
                + " IN " + @" ( 
                    SELECT UI_LIST
                    FROM CAT_LISTS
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
			System.Guid UI_ENTITY = valueOfVariable == null ? System.Guid.Empty : (System.Guid)valueOfVariable;

			string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
			// Lists qualify when they carry a category of this classification whose code the
			// evaluated entity also holds in CAT_ENTITIES.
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

			string Condition = this.prefixTable + "UI_SYNC "
				+ " IN " + @" ( 
                    SELECT UI_LIST
                    FROM CAT_LISTS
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
            // Same conversion rules as the customer case, with the product's codes taken from
            // CAT_PRODUCTS.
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

            string Condition = this.prefixTable + "UI_SYNC "
                + " IN " + @" ( 
                    SELECT UI_LIST
                    FROM CAT_LISTS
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
            // The value goes through ToString and the Guid constructor, so a GUID string is
            // accepted. Non-GUID text throws FormatException.
            System.Guid UI_LIST = valueOfVariable == null ? System.Guid.Empty : new System.Guid(valueOfVariable.ToString());

            var UI_LIST_WHERE_CONDITION = UI_LIST.Q();

            string classCode = (filter.Class ?? string.Empty).Replace("'", "''");
            // Lists qualify when they share, within this classification, a category code with the
            // evaluated list.
            string classificationConditionWhere = @"CD_CLASSIFICATION = '" + classCode + @"' 
 AND
 CAT.CD_CATEGORY IN (
       SELECT CD_CATEGORY
       FROM  CAT_CATEGORIES
       INNER JOIN CAT_LISTS
           ON CAT_CATEGORIES.UI_SYNC = UI_CATEGORY
       WHERE 
            UI_LIST = " + UI_LIST_WHERE_CONDITION + @"
           AND 
            CD_CLASSIFICATION = '" + classCode + @"' 
     ) ";

            string Condition = this.prefixTable + "UI_SYNC "
                + " IN " + @" ( 
                    SELECT UI_LIST
                    FROM CAT_LISTS
                    INNER JOIN CAT_CATEGORIES  CAT
                        ON CAT.UI_SYNC = UI_CATEGORY
                    WHERE " + classificationConditionWhere +
                ") ";
            return Condition;
        }

        protected override string GetVariablePlainMode(CategoryFilter filter)
        {

            string QueryOfValue = this.SetQuoteIfNeed(filter, filter.Value);

            // The column is qualified with the literal WFL00_CHILDREN. prefix, not prefixTable, so
            // a prefix given to the constructor does not change plain-mode conditions. Example:
            // Column STATUS, Condition "=", ValueType TX and Value "open" give " (
            // WFL00_CHILDREN.STATUS = 'open'  ) ".
            return " ( WFL00_CHILDREN." + filter.Column + " " + filter.Condition + " " + QueryOfValue + " ) ";
        }

        protected override string GetVariableVariableMode(CategoryFilter filter, DataContainer dataContainer)
        {
            var executor = new SqlFormulaExecutor();
            var valueOfVariable = executor.ExecuteExpression(filter.Value, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
            // A null evaluation result throws InputException, as in the base implementation.
            if (valueOfVariable == null)
            {
                throw new TaltaTor.Core.Base.Exceptions.InputException("Eval Formula: error in evaluation filter category");
            }

            string QueryOfValue = this.SetQuoteIfNeed(filter, valueOfVariable.ToString());

            // The column uses the same fixed WFL00_CHILDREN. qualifier as plain mode, independent
            // of prefixTable.
            return " ( WFL00_CHILDREN." + filter.Column + " " + filter.Condition + " " + QueryOfValue + " ) ";
        }
    }
}
