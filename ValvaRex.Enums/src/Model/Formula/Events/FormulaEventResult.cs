using ValvaRex.Enums.Model.Formula.Enums;

namespace ValvaRex.Enums.Model.Formula.Events
{
    /// <summary>
    /// RawValue is a string view of Value. Assigning a non-string object throws
    /// InvalidCastException, while null is accepted.
    /// </summary>
    public class OnValidateEventResult : IJavascriptValueFormulaEventResult<string>
    {
        /// <summary>
        /// Messaggio da utilizzo JS
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Stato da utilizzo JS
        /// </summary>
        public OnValidateStatus Status { get; set; }
        /// <summary>
        /// Indica se l'utente deve proseguire con lo step successivo, nel caso di errore non sarà possibile proseguire
        /// </summary>
        public bool GotoNextStep { get; set; }
        /// <summary>
        /// Valore di tipo string del risultato della formula
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Valore che torna da C# alla subroutine
        /// </summary>
        public object RawValue { get => Value; set => Value = (string)value; }
    }

    /// <summary>
    /// RawValue casts to TValue. For a value-type TValue, assigning null or another boxed type
    /// throws. For example, a boxed int given to a TValue of long fails.
    /// </summary>
    public class OnDefaultValueEventResult<TValue> : IJavascriptValueFormulaEventResult<TValue>, IFixedValueFormulaEventResult<TValue>
    {
        /// <summary>
        /// Valore di tipo TValue del risultato della formula
        /// </summary>
        public TValue Value { get; set; }
        /// <summary>
        /// Valore che torna da C# alla subroutine
        /// </summary>
        public object RawValue { get => Value; set => Value = (TValue)value; }
    }

    /// <summary>
    /// Same cast rule as OnDefaultValueEventResult: RawValue must receive a TValue or, for
    /// reference types, null.
    /// </summary>
    public class OnFormatEventResult<TValue> : IJavascriptValueFormulaEventResult<TValue>
    {
        /// <summary>
        /// Valore che torna da C# alla subroutine
        /// </summary>
        public object RawValue { get => Value; set => Value = (TValue)value; }
        /// <summary>
        /// Valore di tipo string del risultato della formula
        /// </summary>
        public TValue Value { get; set; }
    }

    /// <summary>
    /// Implements both the fixed-value and the JavaScript result interfaces over one string Value.
    /// </summary>
    public class OnAutoCompilingEventResult : IFixedValueFormulaEventResult<string>, IJavascriptValueFormulaEventResult<string>
    {
        /// <summary>
        /// Valore di tipo string del risultato della formula
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Valore che torna da C# alla subroutine
        /// </summary>
        public object RawValue { get => Value; set => Value = (string)value; }
    }

    public class OnUserListSearcherEventResult : IFixedValueFormulaEventResult<string>, IJavascriptValueFormulaEventResult<string>
    {
        /// <summary>
        /// Valore di tipo string del risultato della formula
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Valore che torna da C# alla subroutine
        /// </summary>
        public object RawValue { get => Value; set => Value = (string)value; }
    }

    /// <summary>
    /// Returns three separate clause strings: filter, order and limit. No RawValue is exposed.
    /// </summary>
    public class OnAutoCompilingFilterEventResult : IJavascriptFormulaEventResult
    {
        public string FilterClause { get; set; }
        public string OrderClause { get; set; }
        public string LimitClause { get; set; }
    }

    /// <summary>
    /// Same three clauses as the auto-compiling filter result, used for the user-list searcher.
    /// </summary>
    public class OnUserListSearcherFilterEventResult : IJavascriptFormulaEventResult
    {
        public string FilterClause { get; set; }
        public string OrderClause { get; set; }
        public string LimitClause { get; set; }
    }

    /// <summary>
    /// RawValue and Value share one string, so setting either one changes both.
    /// </summary>
    public class OnSelectUserListEventResult : IJavascriptFormulaEventResult, IFixedValueFormulaEventResult<string>
    {
        /// <summary>
        /// Valore di tipo string del risultato della formula
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Valore che torna da C# alla subroutine
        /// </summary>
        public object RawValue { get => Value; set => Value = (string)value; }
    }

    public class OnSelectUserListItemEventResult : IJavascriptFormulaEventResult, IFixedValueFormulaEventResult<string>
    {
        /// <summary>
        /// Valore di tipo string del risultato della formula
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Valore che torna da C# alla subroutine
        /// </summary>
        public object RawValue { get => Value; set => Value = (string)value; }
    }

    /// <summary>
    /// Carries a string Value and RawValue but implements only IJavascriptFormulaEventResult.
    /// </summary>
    public class OnPdfFilenameEventResult : IJavascriptFormulaEventResult
    {
        /// <summary>
        /// Valore di tipo string del risultato della formula
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Valore che torna da C# alla subroutine
        /// </summary>
        public object RawValue { get => Value; set => Value = (string)value; }
    }

    /// <summary>
    /// Evento utilizzato per ottenere il valore che indica se lo step è visibile o no
    /// </summary>
    public class OnVisibleEventResult : ISqlFormulaEventResult<bool>
    {
        /// <summary>
        /// Unboxing into bool means RawValue accepts only a boxed bool. Null or a boxed int such as
        /// 1 throws.
        /// </summary>
        public bool Value { get; set; }
        public object RawValue { get => Value; set => Value = (bool)value; }
    }

    /// <summary>
    /// Evento utilizzato per ottenere il valore che indica se lo step deve essere saltato o no
    /// </summary>
    public class OnSkipStepEventResult : ISqlFormulaEventResult<bool>
    {
        /// <summary>
        /// Same bool-only rule for RawValue as the visibility result.
        /// </summary>
        public bool Value { get; set; }
        public object RawValue { get => Value; set => Value = (bool)value; }
    }

    /// <summary>
    /// Evento utilizzato per ottenere il valore che indica se lo step è finito o no
    /// </summary>
    public class OnStepExitEventResult : ISqlFormulaEventResult<bool>
    {
        /// <summary>
        /// RawValue must be a boxed bool.
        /// </summary>
        public bool Value { get; set; }
        public object RawValue { get => Value; set => Value = (bool)value; }
    }

    /// <summary>
    /// Evento utilizzato per ottenere il valore che indica se lo step è finito o no
    /// </summary>
    public class OnSummaryStepExitEventResult : ISqlFormulaEventResult<bool>
    {
        /// <summary>
        /// RawValue must be a boxed bool.
        /// </summary>
        public bool Value { get; set; }
        public object RawValue { get => Value; set => Value = (bool)value; }
    }

    /// <summary>
    /// Evento utilizzato per ottenere il valore che indica se lo step è finito o no
    /// </summary>
    public class OnRepeatedStepExitEventResult : ISqlFormulaEventResult<bool>
    {
        /// <summary>
        /// RawValue must be a boxed bool.
        /// </summary>
        public bool Value { get; set; }
        public object RawValue { get => Value; set => Value = (bool)value; }
    }

    /// <summary>
    /// Evento utilizzato per contenere un valore generico
    /// </summary>
    public abstract class OnGenericEventResult : IFormulaEventResult
    {
        public abstract object RawValue { get; set; }
    }

    /// <summary>
    /// Evento utilizzato per contenere un valore generico
    /// </summary>
    public class OnGenericEventResult<TValue> : OnGenericEventResult, IFormulaEventResult<TValue>
    {
        public TValue Value { get; set; }
        /// <summary>
        /// The override casts to TValue, so a mismatched type throws at the setter.
        /// </summary>
        public override object RawValue { get => Value; set => Value = (TValue)value; }
    }
}
