/*
 * Holds one named value handed to a formula script as an extra argument.
 */
using System;

namespace ValvaRex.Workflows.Formula
{
    public class FormulaArgument
    {
        public string Name { get; set; }

        public Object Value { get; set; }

    }
}
