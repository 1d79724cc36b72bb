using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Events
{
    ///<summary>
    /// Risultato dell'esecuzione JS da parte del Formula engine
    ///</summary>
    public interface IJavascriptValueFormulaEventResult<TValue> : IJavascriptFormulaEventResult
    {
        /// <summary>
        /// Get or Set RawValue
        /// </summary>
        object RawValue { get; set; }

        /// <summary>
        /// Get or Set Value
        /// </summary>
        TValue Value { get; set; }
    }
}
