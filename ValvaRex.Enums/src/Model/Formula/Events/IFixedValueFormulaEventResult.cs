using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Events
{
    /// <summary>
    /// Untyped form of a fixed value result. RawValue holds the value as an object, without the
    /// type parameter.
    /// </summary>
    public interface IFixedValueFormulaEventResult : IFormulaEventResult
    {
        /// <summary>
        /// Get or Set RawValue
        /// </summary>
        object RawValue { get; set; }
    }
}
