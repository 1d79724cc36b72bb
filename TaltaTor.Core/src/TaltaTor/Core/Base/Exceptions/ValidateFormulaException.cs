using System;
using System.Collections.Generic;

namespace TaltaTor.Core.Base.Exceptions
{
    /// <summary>
    /// A formula failed while validating a value. Code is a translation key whose {n} placeholders
    /// take Parameters; Formula is the text that failed and the inner exception its cause.
    /// </summary>
    public class ValidateFormulaException : Exception
    {
        public ValidateFormulaException(string message, string code, string formula, IList<string> parameters, Exception innerException)
            : base(message, innerException)
        {
            Code = code;
            Formula = formula;
            Parameters = parameters ?? new List<string>();
        }

        public string Code { get; private set; }

        public string Formula { get; private set; }

        public IList<string> Parameters { get; private set; }
    }
}
