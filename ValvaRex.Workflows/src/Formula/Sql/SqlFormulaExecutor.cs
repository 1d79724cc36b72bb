/*
 * Evaluates SQL-style formulas with the DataTable expression engine. GetDataTableFromDataContainer
 * turns the DataContainer into a one-row table with one column per value, named Sys.X, User.X,
 * Center.X, Var.Name or Var.Name__KEY, and UserList.Alias.Field. ParseFormulaVariable rewrites
 * placeholders such as {Var.Name} into bracketed column references. The rewritten formula then
 * becomes the expression of a temporary computed column, whose value in that row is the result.
 * The typed and event variants unwrap generic types and map a null result to default.
 * GetInfoFromFormula separately resolves a formula's placeholders to container variables and their
 * keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ValvaRex.Enums.Formula;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Workflows.Formula.Sql
{
    public class SqlFormulaExecutor
    {
        // this constant is assigned to the field which is added to the DataTable object in the fly
        private const String RESULT_FIELD_NAME = "EvalFormulaResult_a53e98e4";

        /// <summary>
        /// Example: with Var.Qty 3, Var.Price 2.5 and type double, {Var.Qty} * {Var.Price} becomes
        /// [Var.Qty] * [Var.Price]. The column evaluates to 7.5 in row 0, and 7.5 is returned. A
        /// DBNull result is returned as null.
        /// </summary>
        public Object ExecuteExpression(String expression, DataContainer parameters, Type type)
        {
            // Table building runs before the try, so its errors are not wrapped in
            // SqlFormulaException.
            var dtValues = GetDataTableFromDataContainer(parameters);

            Object retval = null;

            try
            {
                // A DataColumn cannot hold a Nullable type, so the underlying type is used. Adding
                // a column with an expression evaluates it at once, so syntax errors and unknown
                // column names throw here.
                dtValues.Columns.Add(RESULT_FIELD_NAME, Nullable.GetUnderlyingType(type) ?? type, ParseFormulaVariable(expression));
                var value = dtValues.Rows[0][RESULT_FIELD_NAME];
                retval = value == DBNull.Value ? null : value;
            }
            catch (Exception e)
            {
                throw new SqlFormulaException(e);
            }
            finally
            {
                // Contains covers the case where Columns.Add failed before the column existed.
                if (dtValues.Columns.Contains(RESULT_FIELD_NAME))
                    dtValues.Columns.Remove(RESULT_FIELD_NAME);
            }

            return retval;
        }

        /// <summary>
        /// The first type argument of any generic T is used, so double? evaluates as double. A null
        /// result becomes default(T), which is null for double? and reference types and 0 for a
        /// plain int.
        /// </summary>
        public T ExecuteExpression<T>(String expression, DataContainer parameters)
        {
            Type type = typeof(T).IsGenericType ? typeof(T).GetGenericArguments()[0] : typeof(T);
            var value = ExecuteExpression(expression, parameters, type);
            if (value == null)
            {
                value = default(T);
            }

            return (T)value;
        }

        /// <summary>
        /// Execute the sql expression with a specific event type.
        /// </summary>
        public TFormulaEventResult ExecuteEventExpression<TFormulaEventResult, TValue>(FormulaDefinition definition, DataContainer parameters) where TFormulaEventResult : ISqlFormulaEventResult<TValue>
        {
            // Activator needs a public parameterless constructor on the result type. Its Value is
            // then set by evaluating the definition's implementation as TValue, so evaluation
            // errors surface as SqlFormulaException.
            TFormulaEventResult result = Activator.CreateInstance<TFormulaEventResult>();

            // set the value of the event result.
            result.Value = this.ExecuteExpression<TValue>(definition.Implementation, parameters);

            return result;
        }

        /// <summary>
        /// Example: {Var.Weight__MIN} yields the variable whose CdName is Weight in any case,
        /// together with its key whose GetValvaRexValue text is MIN, while {Var.Weight} yields its
        /// VALUE key. The prefix is not checked, so {User.Phone} also looks for a variable named
        /// Phone.
        /// </summary>
        public List<FormulaInfo> GetInfoFromFormula(String formula, DataContainer parameters)
        {
            var infos = new List<FormulaInfo>();
            // The lazy .*? ends each match at the first closing brace, so adjacent placeholders
            // stay separate.
            var variableMatches = Regex.Matches(formula, "{((Var|UserList|User|Sys|Center)\\..*?)}");

            foreach (var match in variableMatches)
            {
                // Keeps only the text after the prefix and its dot; for {UserList.Cust.Code} that
                // is Cust.Code.
                var variableFullKey = Regex.Replace(match.ToString(), "{(Var|UserList|User|Sys|Center)\\.(.*?)}", "$2");
                // A double underscore separates the variable name from an optional key, mirroring
                // the Var.Name__KEY column names.
                var infoVar = Regex.Split(variableFullKey, "__");

                // Lookup goes through Variables only and ignores case. If nothing matches,
                // the reference is skipped.
                var variable = parameters.Variables.FirstOrDefault(v => v.CdName.Equals(infoVar[0], StringComparison.CurrentCultureIgnoreCase));
                if (variable == null)
                    continue;
                // A trailing __ with nothing after it, as in Name__, counts as no key.
                if (infoVar.Count() > 1 && !String.IsNullOrEmpty(infoVar[1]))
                {
                    var key = variable.Keys.Where(x => x.Key.GetValvaRexValue() == infoVar[1]).FirstOrDefault();
                    // Key stays null when no key has that text, but the entry is still added.
                    infos.Add(new FormulaInfo { Variable = variable, Key = key });
                }
                else
                {
                    var key = variable.Keys.Where(x => x.Key.GetValvaRexValue() == "VALUE").FirstOrDefault();
                    infos.Add(new FormulaInfo { Variable = variable, Key = key });
                }
            }

            return infos;
        }

        /// <summary>
        /// Columns and row values are appended in step, each column to the table and each value to
        /// alValues. Every helper must therefore add exactly one value per column, in the same
        /// order. The values then fill the single row by position.
        /// </summary>
        private DataTable GetDataTableFromDataContainer(DataContainer dataContainer)
        {
            DataTable _DtValues = new DataTable();
            ArrayList alValues = new ArrayList();
            // Fixes the table's locale, which DataTable uses for string comparison, instead of
            // taking the current culture.
            _DtValues.Locale = CultureInfo.GetCultureInfo("en-GB");

            CreateSysVariables(_DtValues, alValues, dataContainer.SystemVariables);
            CreateUserVariables(_DtValues, alValues, dataContainer.UserVariables);
            CreateCenterVariables(_DtValues, alValues, dataContainer.CenterVariables);
            CreateVariables(_DtValues, alValues, dataContainer.Variables);
            CreateUserListVariables(_DtValues, alValues, dataContainer.UserListVariables);

            // ToArray(typeof(object)) produces an object[] that Rows.Add maps to columns by
            // position.
            object[] aParameters = (object[])alValues.ToArray(typeof(object));
            _DtValues.Rows.Add(aParameters);

            return _DtValues;
        }

        /// <summary>
        /// Example: alias Cust and key Integer1 add the column UserList.Cust.Integer1 of type int.
        /// ConvertToDataTableValue returns the value unchanged.
        /// </summary>
        private void AddUserListVariable(DataTable _DtValues, ArrayList alValues, string variableName, string variableKey, Object value, Type type)
        {
            var convertedValue =  ConvertToDataTableValue(value, "TX");
            var userListVariableTableKey = $"UserList.{variableName}.{variableKey}";

            _DtValues.Columns.Add(userListVariableTableKey, type);
            alValues.Add(convertedValue);
        }

        /// <summary>
        /// Each alias adds sixteen fixed columns: Code and Text1 to Text3 as string, Integer1 to
        /// Integer3 as int, Numeric1 to Numeric3 as float, Bit1 to Bit3 as bool, and Date1 to Date3
        /// as DateTime. A repeated alias repeats column names, which makes Columns.Add throw
        /// DuplicateNameException.
        /// </summary>
        private void CreateUserListVariables(DataTable _DtValues, ArrayList alValues, IEnumerable<DataContainerUserListVariables> userListVariables)
        {
            foreach (var userListVariable in userListVariables)
            {
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Code", userListVariable.Value.Code, typeof(String));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Text1", userListVariable.Value.Text1, typeof(String));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Text2", userListVariable.Value.Text2, typeof(String));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Text3", userListVariable.Value.Text3, typeof(String));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Integer1", userListVariable.Value.Integer1, typeof(int));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Integer2", userListVariable.Value.Integer2, typeof(int));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Integer3", userListVariable.Value.Integer3, typeof(int));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Numeric1", userListVariable.Value.Numeric1, typeof(float));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Numeric2", userListVariable.Value.Numeric2, typeof(float));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Numeric3", userListVariable.Value.Numeric3, typeof(float));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Bit1", userListVariable.Value.Bit1, typeof(bool));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Bit2", userListVariable.Value.Bit2, typeof(bool));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Bit3", userListVariable.Value.Bit3, typeof(bool));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Date1", userListVariable.Value.Date1, typeof(DateTime));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Date2", userListVariable.Value.Date2, typeof(DateTime));
                AddUserListVariable(_DtValues, alValues, userListVariable.Alias, $"Date3", userListVariable.Value.Date3, typeof(DateTime));
            }
        }

        /// <summary>
        /// Formulas reach these through the Sys prefix, not System as in the JavaScript globals.
        /// </summary>
        private void CreateSysVariables(DataTable _DtValues, ArrayList alValues, SystemVariables sysVariables)
        {
            // SYSTEM

            // Sys.CreationDate
            _DtValues.Columns.Add("Sys.CreationDate", typeof(DateTime));
            alValues.Add(sysVariables.CreationDate);

            // Sys.CurrentDate
            _DtValues.Columns.Add("Sys.CurrentDate", typeof(DateTime));
            alValues.Add(sysVariables.CurrentDate);

            // Sys.IsPlannedTask
            _DtValues.Columns.Add("Sys.IsPlannedTask", typeof(bool));
            alValues.Add(sysVariables.IsPlannedTask);
        }

        private void CreateUserVariables(DataTable _DtValues, ArrayList alValues, UserVariables userVariables)
        {
            // USER

            // User.FirstName
            _DtValues.Columns.Add("User.FirstName", typeof(String));
            alValues.Add(userVariables.FirstName);

            // User.LastName
            _DtValues.Columns.Add("User.LastName", typeof(String));
            alValues.Add(userVariables.LastName);

            // User.Phone
            _DtValues.Columns.Add("User.Phone", typeof(String));
            alValues.Add(userVariables.Phone);

            // User.Mobile
            _DtValues.Columns.Add("User.Mobile", typeof(String));
            alValues.Add(userVariables.Mobile);

            // User.Email
            _DtValues.Columns.Add("User.Email", typeof(String));
            alValues.Add(userVariables.Email);
        }

        /// <summary>
        /// All fields are string columns, so formulas compare them as text.
        /// </summary>
        private void CreateCenterVariables(DataTable _DtValues, ArrayList alValues, CenterVariables centerVariables)
        {
            // CENTER

            // Center.Description
            _DtValues.Columns.Add("Center.Description", typeof(String));
            alValues.Add(centerVariables.Description);

            // Center.BusinessName
            _DtValues.Columns.Add("Center.BusinessName", typeof(String));
            alValues.Add(centerVariables.BusinessName);

            // Center.Phone
            _DtValues.Columns.Add("Center.Phone", typeof(String));
            alValues.Add(centerVariables.Phone);

            // Center.Fax
            _DtValues.Columns.Add("Center.Fax", typeof(String));
            alValues.Add(centerVariables.Fax);

            // Center.Mobile
            _DtValues.Columns.Add("Center.Mobile", typeof(String));
            alValues.Add(centerVariables.Mobile);

            // Center.Email
            _DtValues.Columns.Add("Center.Email", typeof(String));
            alValues.Add(centerVariables.Email);

            // Center.WebSite
            _DtValues.Columns.Add("Center.WebSite", typeof(String));
            alValues.Add(centerVariables.WebSite);

            // Center.Tax
            _DtValues.Columns.Add("Center.Tax", typeof(String));
            alValues.Add(centerVariables.Tax);

            // Center.Vat
            _DtValues.Columns.Add("Center.Vat", typeof(String));
            alValues.Add(centerVariables.Vat);

            // Center.Address
            _DtValues.Columns.Add("Center.Address", typeof(String));
            alValues.Add(centerVariables.Address);

            // Center.Zip
            _DtValues.Columns.Add("Center.Zip", typeof(String));
            alValues.Add(centerVariables.Zip);

            // Center.City
            _DtValues.Columns.Add("Center.City", typeof(String));
            alValues.Add(centerVariables.City);

            // Center.Province
            _DtValues.Columns.Add("Center.Province", typeof(String));
            alValues.Add(centerVariables.Province);

            // Center.Country
            _DtValues.Columns.Add("Center.Country", typeof(String));
            alValues.Add(centerVariables.Country);
        }

        /// <summary>
        /// Each key of each variable becomes one column, named Var.Name for the Value key and
        /// Var.Name__KEY otherwise, where KEY is the key's GetValvaRexValue text. Example: Weight
        /// with a Value key and a key whose text is MIN gives Var.Weight and Var.Weight__MIN.
        /// </summary>
        private void CreateVariables(DataTable _DtValues, ArrayList alValues, List<DataContainerVariable> variables)
        {
            // VARIABLES

            foreach (DataContainerVariable v in variables)
            {
                var cdName = v.CdName;
                foreach (var value in v.Values)
                {
                    KeyTypes key = value.Key;
                    // First throws if a stored value's key is missing from Keys, so Keys must
                    // cover every entry of Values.
                    var keyType = v.Keys.First(k => k.Key == key);
                    var sKey = keyType.Key.GetValvaRexValue();

                    // A key's own .NET type takes precedence over the variable's type when it is
                    // set.
                    Type colType = keyType.ValueTypeNET ?? v.ValueTypeNET;
#pragma warning disable 618
                    // Null values are stored as DBNull, which expressions treat as null; other
                    // values pass through unchanged.
                    object colValue = value.Value == null ? DBNull.Value : ConvertToDataTableValue(value.Value, keyType.ValueType ??  v.CdValueType);
#pragma warning restore 618
                    // build the column name

                    string colName = $"Var.{(keyType.Key == KeyTypes.Value ? cdName : $"{cdName}__{sKey}")}";

                    // A column name repeated across variables makes Columns.Add throw
                    // DuplicateNameException.
                    _DtValues.Columns.Add(colName, colType);
                    alValues.Add(colValue);
                }
            }
        }

        /// <summary>
        /// Example: "Total {Var.Qty}" becomes "Total [Var.Qty]". The brackets let the expression
        /// engine read column names that contain dots, and braces with any other prefix are left as
        /// they are.
        /// </summary>
        private String ParseFormulaVariable(String formulaVariable)
        {
            return Regex.Replace(formulaVariable, "{((Var|UserList|User|Sys|Center|UserList)\\..*?)}", "[$1]");
        }

        [Obsolete]
        private Object ConvertToDataTableValue(Object value, String CdValType)
        {
            return value;
        }

        private Object ConvertToTypedValue(Object value, String CdValType)
        {
            if(!Convert.IsDBNull(value))
               return value;

            return null;
        }
    }
}
