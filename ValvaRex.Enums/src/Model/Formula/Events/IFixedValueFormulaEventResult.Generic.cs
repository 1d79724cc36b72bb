using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Events
{
    /// <summary>
    /// Typed view over the same result. Value is the TValue form, next to the inherited RawValue.
    /// </summary>
    public interface IFixedValueFormulaEventResult<TValue> : IFixedValueFormulaEventResult
    {
        /// <summary>
        /// Get or Set Value
        /// </summary>
        TValue Value { get; set; }
    }
}
