using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Events
{
    /// <summary>
    /// Typed SQL result, adding Value of type TValue on top of the inherited RawValue.
    /// </summary>
    public interface ISqlFormulaEventResult<TValue> : ISqlFormulaEventResult
    {
        /// <summary>
        /// Get or Set Value
        /// </summary>
        TValue Value { get; set; }
    }
}
