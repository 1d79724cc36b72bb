/*
 * Turns one category-filter node into a SQL WHERE fragment by dispatching on its Type. The node
 * can be a connective, a category list, a classification, a column-versus-value test or a boolean
 * formula. Values that come from expressions are evaluated through SqlFormulaExecutor against the
 * supplied DataContainer. Literal and evaluated values pass through SetQuoteIfNeed before they are
 * spliced into the text. Subclasses supply the table-specific SQL from prefixTable, idUser and
 * idCenter, which their constructors set before any translation runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using TaltaTor.Core.Base.Exceptions;
using ValvaRex.Workflows.Formula.Sql;
using ValvaRex.Enums.Model.ModelVariable;
using TaltaTor.Core.Data;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Core
{
    public abstract class CategoryFilterManager
    {
        

        #region Properties
        /// <summary>
        /// Table qualifier, including its trailing dot, that subclasses prepend to the filtered
        /// column, e.g. "CAT." before CD_CATEGORY.
        /// </summary>
        protected string prefixTable;
        /// <summary>
        /// Inserted as bare numbers into the user-classification subqueries of the subclasses. They
        /// are nullable here, but each subclass constructor sets them from non-null arguments.
        /// </summary>
        protected long? idUser;
        protected long? idCenter;
        protected DataContainer _DataContainer;
        /// <summary>
        /// Tautology and contradiction returned by GetFormula, so a formula node still yields a
        /// predicate that can sit between and/or connectives.
        /// </summary>
        private const string TRUE = " ( 1 = 1 ) ";
        private const string FALSE = " ( 1 = 0 ) ";

        #endregion

        #region Public Methods

        /// <summary>
        /// translate Categoy Filter Variable in array sql condition
        /// </summary>
        public string TranslateCategoyFilter(CategoryFilter filter, DataContainer dataContainer)
        {
            // A missing or empty Type yields null rather than a fragment, while an unrecognised
            // Type throws InputException.
            if (!String.IsNullOrEmpty(filter.Type))
            {
                switch (filter.Type)
                {
                    // Matching is case-sensitive, so "AND" falls to the default and throws. A
                    // connective returns only the padded keyword, e.g. "and" becomes " and ", with
                    // no operands of its own.
                    case "and":
                    case "or":
                        return this.GetAndOrCondition(filter.Type);


                    case "cat":
                        return this.GetCategoryCondition(filter, dataContainer);

                    case "clas":
                        return this.GetClassificationCondition(filter, dataContainer);

                    case "var":
                        return this.GetVariableCondition(filter, dataContainer);

				    case "formula":
					    return GetFormula(filter, dataContainer);

					default:

                        throw new InputException("Type category constant not found.");
                }
            }
            else
                return null;

        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// for TX and UI value type add quote
        /// </summary>
        protected string SetQuoteIfNeed(CategoryFilter filter, string valueOfVariable)
        {
            // Single quotes are doubled first, so O'Brien becomes O''Brien before any wrapping.
            // Example: ValueType TX, Condition "like" and value O'Brien give " '%O''Brien%' ", and
            // ValueType UI gives "'O''Brien' ".
            string escapedValue = valueOfVariable.Replace("'", "''");
            string QueryOfValue = escapedValue;
            // The like test matches only the lowercase words "like" and "not like", while
            // ValueType is compared ignoring case.
            if ((string.Compare(filter.ValueType, "TX", true) == 0) && (filter.Condition != null)
                && ((filter.Condition == "like") || (filter.Condition == "not like")))
            {
                QueryOfValue = " '%" + escapedValue + "%' ";
            }
            else
            {
                // This comparison ignores case, like the TX test above, so "tx" with a
                // non-like condition is quoted too.
                if ((string.Compare(filter.ValueType, "TX", true) == 0) || (string.Compare(filter.ValueType, "UI", true) == 0))
                {
                    QueryOfValue = "'" + escapedValue + "' ";
                }
            }

            // Numeric types discard the quoted text and start again from the raw input: a comma
            // becomes a dot, and the result must parse as a finite invariant-culture double.
            // Example: "3,5" yields 3.5, while "1,000.5" turns into "1.000.5", fails to parse and
            // throws. "NaN" parses but is rejected.
            if ((string.Compare(filter.ValueType, "FL", true) == 0) || (string.Compare(filter.ValueType, "NR", true) == 0))
            {
                string numericValue = valueOfVariable.Replace(',', '.');
                double parsedValue;
                if (!double.TryParse(numericValue, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedValue)
                    || double.IsNaN(parsedValue) || double.IsInfinity(parsedValue))
                {
                    throw new InputException("Invalid numeric value in filter category");
                }
                // The emitted text is the normalised string, not parsedValue, so "1e3" stays "1e3"
                // rather than becoming 1000.
                QueryOfValue = numericValue;
            }
            return QueryOfValue;
        }

        /// <summary>
        /// crea la condizione con And/Or
        /// </summary>
        protected string GetAndOrCondition(string TypeAndOr)
        {
            return " " + TypeAndOr + " ";
        }

		/// <summary>
		/// create a condition with variable like operand
		/// attribute filter exists
		/// </summary>
		protected string GetVariableCondition(CategoryFilter filter, DataContainer dataContainer)
		{
			// Mode "plain" uses filter.Value as a literal, while "variable" evaluates it as an
			// expression first. An empty or any other Mode throws NotImplementedException.
			if (!String.IsNullOrEmpty(filter.Mode))
			{
				switch (filter.Mode)
				{
					case "plain":
						return GetVariablePlainMode(filter);
						

					case "variable":
                        return GetVariableVariableMode(filter, dataContainer);
						

					default:
						throw new NotImplementedException();
				}
			}
			else
				throw new NotImplementedException();

		}

        /// <summary>
        /// generate condition in plain mode
        /// </summary>
		protected virtual string GetVariablePlainMode(CategoryFilter filter)
		{

            // The result has the shape " ( column condition value ) ". Example: Column PRICE,
            // Condition ">", ValueType NR and Value "10,5" give " ( PRICE > 10.5 ) ".
            string QueryOfValue = SetQuoteIfNeed(filter, filter.Value);

			return " ( " + filter.Column + " " + filter.Condition + " " + QueryOfValue + " ) ";
		}

        /// <summary>
        /// generate condition in variable mode
        /// </summary>
		protected virtual string GetVariableVariableMode(CategoryFilter filter, DataContainer dataContainer)
        {
            var executor = new SqlFormulaExecutor();
            // The result is requested as the .NET type mapped from ValueType. A null result counts
            // as an evaluation failure and throws InputException.
            var valueOfVariable = executor.ExecuteExpression(filter.Value, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(filter.ValueType));
            if (valueOfVariable == null)
            {
                throw new InputException("Eval Formula: error in evaluation filter category");
            }

            // The value is rendered with ToString before quoting, so a numeric result written with
            // a comma goes through the same comma-to-dot normalisation as a plain value.
            string QueryOfValue = SetQuoteIfNeed(filter, valueOfVariable.ToString());

            return " ( " + filter.Column + " " + filter.Condition + " " + QueryOfValue + " ) ";
            
		}

        /// <summary>
        /// evaluate category
        /// </summary>
        protected virtual string EvaluateCategory(Category categoryXmlNode, DataContainer dataContainer)
        {
            // Stays empty when the formula yields no info; the evaluation type is then whatever
            // the empty code maps to.
            var valueTypeXpr = string.Empty;

            SqlFormulaExecutor executor = new SqlFormulaExecutor();

            List<ValvaRex.Workflows.Formula.FormulaInfo> listOfFormulaData = executor.GetInfoFromFormula(categoryXmlNode.Text, dataContainer);
            if (listOfFormulaData != null && listOfFormulaData.Count > 0)
            {
                // Only the first FormulaInfo decides the type: its key's ValueType, or the
                // variable's CdValueType when the key has none.
                valueTypeXpr = listOfFormulaData[0].Key.ValueType;
                if (valueTypeXpr == null)
                {
                    valueTypeXpr = listOfFormulaData[0].Variable.CdValueType;
                }
            }
            var valueOfXpr = executor.ExecuteExpression(categoryXmlNode.Text, dataContainer, ValueTypesUtils.GetNullableValueTypeNET(valueTypeXpr));

            // A null result becomes an empty string, so callers always get a non-null category
            // name.
            if (valueOfXpr == null)
                return string.Empty;

            return valueOfXpr.ToString();
        }
		#endregion

		#region "Simple Query Categories"
		protected abstract string GetCategoryCondition(CategoryFilter filter, DataContainer dataContainer);
		#endregion

		#region "Classificazioni"
		/// <summary>
		/// Genera la condizione a partire dall'xml delle condizioni
		/// caso in cui la variabile della categoria è di tipo Categoria (query complicata)
		/// </summary>
		protected string GetClassificationCondition(CategoryFilter filter, DataContainer dataContainer)
		{
			if (!String.IsNullOrEmpty(filter.VarType))
			{
                // A "@user" variable routes to the user classification whatever VarType says. This
                // applies only when VarType is non-empty, because an empty VarType throws before
                // this check.
                if (filter.Variable == "@user")
                {
                    return GetClassificationByUser(filter, dataContainer);
                }

				switch (filter.VarType)
				{
					case "user":
                        return GetClassificationByUser(filter, dataContainer);

					case "customer":
			        case "product":
					case "listitem":
                        // customer, product and listitem share this path and are split again in
                        // GetClassificationByOtherVariable, which subclasses may override.
                        return GetClassificationByOtherVariable(filter, dataContainer);

					default:
						throw new System.NotImplementedException();
				}
			}
			else
				throw new System.NotImplementedException();
		}

		protected virtual string GetClassificationByOtherVariable(CategoryFilter filter, DataContainer dataContainer)
		{
			switch (filter.VarType)
			{
				case "customer":
					return GetClassificationByCustomerVariable(filter, dataContainer);

				case "product":
                    return GetClassificationByProductVariable(filter, dataContainer);

				case "listitem":
                    return GetClassificationByListVariable(filter, dataContainer);
					

				default:
					// Reached only when this method is called with a VarType outside the three
					// handled here. GetClassificationCondition passes only those three.
					throw new System.Exception("Category Var Type unknown");

			}

		}

        protected abstract string GetClassificationByUser(CategoryFilter filter, DataContainer dataContainer);
        protected abstract string GetClassificationByCustomerVariable(CategoryFilter filter, DataContainer dataContainer);
	    protected abstract string GetClassificationByProductVariable(CategoryFilter filter, DataContainer dataContainer);
	    protected abstract string GetClassificationByListVariable(CategoryFilter filter, DataContainer dataContainer);
		#endregion

        #region Formule filtri
        protected string GetFormula(CategoryFilter filter, DataContainer dataContainer)
	    {
	        var executor = new SqlFormulaExecutor();
		    // Here filter.Variable, not filter.Value, holds the formula, and it must evaluate to a
		    // bool. True gives the TRUE tautology and false gives the FALSE contradiction.
		    bool valid = executor.ExecuteExpression<bool>(filter.Variable, dataContainer);
		    if (valid)
			    return TRUE;
		    return FALSE;
	    }
        #endregion
    }
}
