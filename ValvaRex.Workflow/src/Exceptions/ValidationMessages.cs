/*
 * Maps numeric validation codes to English message templates. A caller looks up a code in
 * ValidationCodesAndMessages and fills the {0} placeholder with a name through string.Format.
 */
using System.Collections.Generic;


namespace ValvaRex.Workflow.Exceptions
{
    public static class ValidationMessages
    {
        public const int IsMandatory = 1000;
        public const int MustHaveProgrammedValue = 1001;
        public const int SerialNumberValidationError = 1002;
        public const int Missing_Product = 1003;

        /// <summary>
        /// Returns the same dictionary typed as IReadOnlyDictionary. For example,
        /// string.Format(ValidationCodesAndMessages[IsMandatory], "Serial") gives "Serial is
        /// mandatory.", and the indexer throws KeyNotFoundException for an unlisted code.
        /// </summary>
        public static IReadOnlyDictionary<int, string> ValidationCodesAndMessages => _ValidationCodesAndMessages;

        private static Dictionary<int, string> _ValidationCodesAndMessages = new Dictionary<int, string>()
        {
            { IsMandatory, "{0} is mandatory." },
            { MustHaveProgrammedValue, "{0} must have the programmed value." },
            { SerialNumberValidationError, "{0} validation error." },
            { Missing_Product, "Please, insert at least one field between code, description or (and?) barcode if you want to insert a product. Otherwise, delete the other fields." }
        };
    }
}
