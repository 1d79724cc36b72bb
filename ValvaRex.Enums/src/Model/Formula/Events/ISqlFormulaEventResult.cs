using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Events
{
    /// <summary>
    /// Untyped SQL formula result. RawValue keeps whatever object the query produced, before any
    /// conversion.
    /// </summary>
    public interface ISqlFormulaEventResult : IFormulaEventResult
    {
        /// <summary>
        /// Get or Set RawValue
        /// </summary>
        object RawValue { get; set; }
    }
}
