/*
 * Turns a formula's literal text into a typed value by conversion alone, without evaluating it.
 * ExecuteExpression converts a given string, and ExecuteEventExpression converts the definition's
 * implementation text and stores it in a newly created event result. Both first unwrap Nullable<T>
 * to its underlying type, because Convert.ChangeType cannot target a Nullable type directly.
 */
using System;
using System.Globalization;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Events;

namespace ValvaRex.Workflows.Formula.FixedValue
{
    public class FixedValueFormulaExecutor
    {
        public T ExecuteExpression<T>(String expression)
        {
            Type type = typeof(T);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                type = type.GetGenericArguments()[0];
            }

            // The invariant culture makes "3.5" parse as 3.5 on any machine, and text that does
            // not parse throws.
            return (T)Convert.ChangeType(expression, type, CultureInfo.InvariantCulture);
        }

        public TFormulaEventResult ExecuteEventExpression<TFormulaEventResult, TValue>(FormulaDefinition definition) where TFormulaEventResult : IFixedValueFormulaEventResult<TValue>
        {
            // creates an istance of the selected result event value.
            IFixedValueFormulaEventResult<TValue> result = Activator.CreateInstance<TFormulaEventResult>();

            Type type = typeof(TValue);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                type = type.GetGenericArguments()[0];
            }

            result.Value = (TValue)Convert.ChangeType(definition.Implementation, type, CultureInfo.InvariantCulture);

            return (TFormulaEventResult)result;
        }
    }
}
