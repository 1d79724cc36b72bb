/*
 * Wraps an exception raised while evaluating an SQL formula in the shared FormulaException type
 * and supplies a fixed table of known error messages. Each entry pairs a readable message template
 * with a regular expression that matches the raw message text. The capture groups of the
 * expression line up, in order, with the numbered placeholders of the template, and entries
 * without groups use the same plain text on both sides. Because the table is static and read-only
 * through the overridden property, every instance shares one list. The constructor only forwards
 * the caught exception to the base class.
 */
using System.Collections.Generic;
using System;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Workflows.Formula.Sql
{
    public class SqlFormulaException : FormulaException
    {
        public SqlFormulaException(Exception exception) : base(exception)
        { }

        /// <summary>
        /// Overrides the base member so that SQL errors use this class's pattern table. The
        /// property returns the same static sequence for every instance.
        /// </summary>
        protected override IEnumerable<KeyValuePair<string, string>> PatternMessages => patternMessages;

        /// <summary>
        /// Example: the raw message "Cannot find column [Total]." matches the pattern "Cannot find
        /// column \[(.*)\].*", which captures Total for the template "Cannot find column {0}".
        /// Patterns written as (.*\)) capture up to and including a closing parenthesis, and [.]
        /// matches a literal period.
        /// </summary>
        static IEnumerable<KeyValuePair<string, string>> patternMessages = new []
        {
            new KeyValuePair<string, string>("Attempted to divide by zero", "Attempted to divide by zero"),
            new KeyValuePair<string, string>("Cannot convert value '{0}' to Type: {1}", "Cannot convert value '(.*)'.* to Type: (.*)."),
            new KeyValuePair<string, string>("Cannot find column {0}", "Cannot find column \\[(.*)\\].*"),
            new KeyValuePair<string, string>("Cannot interpret token '{0}'", "Cannot interpret token '(.*)'.*"),
            new KeyValuePair<string, string>("Cannot perform '{0}' operation", "Cannot perform '(.*)' operation.*"),
            new KeyValuePair<string, string>("Cannot set Expression property due to circular reference in the expression", "Cannot set Expression property due to circular reference in the expression"),
            new KeyValuePair<string, string>("Input string was not in a correct format", "Input string was not in a correct format"),
            new KeyValuePair<string, string>("Invalid number of arguments: function {0}", "Invalid number of arguments: function (.*)[.]"),
            new KeyValuePair<string, string>("Invalid type name '{0}'", "Invalid type name '(.*)'.*"),
            new KeyValuePair<string, string>("Invalid usage of aggregate function {0} and Type: {1}", "Invalid usage of aggregate function (.*\\)).*and Type: (.*)."),
            new KeyValuePair<string, string>("Syntax error in aggregate argument", "Syntax error in aggregate argument"), 
            new KeyValuePair<string, string>("Syntax error in the expression", "Syntax error in the expression"),
            new KeyValuePair<string, string>("Syntax error: Missing operand after '{0}'", "Syntax error: Missing operand after '(.*)'"),
            new KeyValuePair<string, string>("Syntax error: Missing operand before '{0}'", "Syntax error: Missing operand before '(.*)'"),
            new KeyValuePair<string, string>("The expression contains an invalid string constant '{0}'", "The expression contains an invalid string constant: '(.*)"),
            new KeyValuePair<string, string>("The expression contains invalid name: {0}", "The expression contains invalid name: '(.*)'.*"),
            new KeyValuePair<string, string>("The expression contains undefined function call {0}", "The expression contains undefined function call (.*)."),
            new KeyValuePair<string, string>("The expression is missing the closing parenthesis", "The expression is missing the closing parenthesis"),
            new KeyValuePair<string, string>("Type mismatch in function argument: {0}, argument {1}, expected {2}", "Type mismatch in function argument: (.*\\)), argument (.*), expected (.*)."),
            new KeyValuePair<string, string>("Value is either too large or too small for Type '{0}'", "Value is either too large or too small for Type '(.*)'."),
        };
    }
}
