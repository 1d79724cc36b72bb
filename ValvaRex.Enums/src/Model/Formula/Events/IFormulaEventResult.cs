namespace ValvaRex.Enums.Model.Formula.Events
{
    /// <summary>
    /// Marker of every formula event result; results such as the filter clauses carry no value.
    /// </summary>
    public interface IFormulaEventResult
    {
    }

    /// <summary>
    /// A result that carries a typed value.
    /// </summary>
    public interface IFormulaEventResult<TValue> : IFormulaEventResult
    {
        TValue Value { get; set; }
    }

    /// <summary>
    /// Marker of the results that a Javascript event formula gives back.
    /// </summary>
    public interface IJavascriptFormulaEventResult : IFormulaEventResult
    {
    }
}
