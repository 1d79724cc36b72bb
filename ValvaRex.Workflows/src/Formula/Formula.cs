/*
 * Routes workflow event formulas (step, variable, visibility, exit, user-list and barcode events)
 * to a fixed-value, JavaScript or SQL executor and returns that executor's typed event result.
 * Most methods first check the definition with Conditions requirements, which throw before any
 * executor runs. Where a method offers the branch, a definition whose ValueType is Value goes to
 * FixedValueFormulaExecutor. Otherwise, script methods build a JavascriptFormulaExecutor from the
 * stored platform and time zone, and the visible, skip and exit methods use SqlFormulaExecutor
 * with a bool result. The platform and time zone set at construction are the only state, and each
 * call creates a new executor, so calls need no set order.
 */
using Conditions;
using Jint;
using System;
using System.Linq;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.ApplicationEvents;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Platform;
using ValvaRex.Workflows.Formula.FixedValue;
using ValvaRex.Workflows.Formula.Javascript;
using ValvaRex.Workflows.Formula.Sql;

namespace ValvaRex.Workflows.Formula
{
    public class Formula : IFormula
    {
        /// <summary>
        /// Passed only to the JavaScript executors this class creates; the fixed-value and SQL
        /// executors are built without it.
        /// </summary>
        readonly Platform _Platform;
        /// <summary>
        /// Time zone that the script executor is built with. The one-argument constructor sets it
        /// to TimeZoneInfo.Local, the zone of the machine running the code.
        /// </summary>
        readonly TimeZoneInfo _TimeZoneInfo;

        public Formula(Platform platform, TimeZoneInfo timeZoneInfo)
        {
            _Platform = platform;
            _TimeZoneInfo = timeZoneInfo;
        }

        /// <summary>
        /// Chains to the main constructor with the local time zone, so formulas evaluated through
        /// this overload follow the host's clock settings.
        /// </summary>
        public Formula(Platform platform) : this(platform, TimeZoneInfo.Local)
        { }

        #region STEP FORMULAS
        /// <summary>
        /// Has no fixed-value branch. The definition must be a JavaScript formula whose MethodName
        /// equals Names.onPdfFilename, and parameters must be non-null, or a Conditions exception
        /// is thrown before any script runs.
        /// </summary>
        public OnPdfFilenameEventResult ExecutePdfFilenameEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();
            Condition.Requires(definition.MethodName, "definition.MethodName").IsEqualTo(Names.onPdfFilename);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Javascript);

            // Empty argument list: the script sees only the data in parameters and gets no extra
            // named values.
            var arguments = new FormulaArgument[]
            {

            };
            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);
            return executor.ExecuteEventExpression<OnPdfFilenameEventResult>(definition, parameters, arguments);

        }
        public OnSelectUserListEventResult ExecuteStepSelectUserListEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();

            // Any ValueType other than Value falls through to the JavaScript path, and FormulaType
            // is not checked here. The fixed-value path reads the stored value as a string and
            // does not touch parameters.
            if (definition.ValueType == ImplementationTypes.Value)
            {
                var fixedValueExecutor = new FixedValueFormulaExecutor();

                return fixedValueExecutor.ExecuteEventExpression<OnSelectUserListEventResult,string>(definition);
            }



            var arguments = new FormulaArgument[]
            {
            };

            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);
            return executor.ExecuteEventExpression<OnSelectUserListEventResult>(definition, parameters, arguments);
        }

        public OnSelectUserListItemEventResult ExecuteStepSelectUserListItemEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            // Same split as the user-list event: a stored value is returned without running
            // script, and every other ValueType runs as JavaScript.
            if (definition.ValueType == ImplementationTypes.Value)
            {
                var fixedValueExecutor = new FixedValueFormulaExecutor();

                return fixedValueExecutor.ExecuteEventExpression<OnSelectUserListItemEventResult,string>(definition);
            }

            var arguments = new FormulaArgument[]
            {

            };

            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);
            return executor.ExecuteEventExpression<OnSelectUserListItemEventResult>(definition, parameters, arguments);
        }

        #endregion
        #region VARIABLE FORMULAS
        /// <summary>
        /// Generic over the variable's value type, so the fixed-value path reads the stored value
        /// as TValue and not as a string.
        /// </summary>
        public OnDefaultValueEventResult<TValue> ExecuteVariableDefaultValueEventExpression<TValue>(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();

            if (definition.ValueType == ImplementationTypes.Value)
            {
                var fixedValueExecutor = new FixedValueFormulaExecutor();

                return fixedValueExecutor.ExecuteEventExpression<OnDefaultValueEventResult<TValue>, TValue>(definition);
            }
            var arguments = new FormulaArgument[]
            {

            };
            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);
            return executor.ExecuteEventExpression<OnDefaultValueEventResult<TValue>>(definition, parameters, arguments);
        }
        /// <summary>
        /// A format event can only be a JavaScript formula, so a Value definition or an SQL formula
        /// is rejected by the requirements below.
        /// </summary>
        public OnFormatEventResult<TValue> ExecuteVariableFormatEventExpression<TValue>(FormulaDefinition definition, DataContainer parameters, VariableEventArguments variableEventArguments)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Javascript);

            var variable = parameters.Variables.FirstOrDefault(v => v.CdName == variableEventArguments.VariableName);

            // The current value reaches the script under the name "value". Sentinel minimums
            // become null first: with TValue int and CurrentValue Int32.MinValue, the script
            // receives null instead of -2147483648.
            var arguments = new FormulaArgument[]
            {
                new FormulaArgument{ Name = "value",Value = ConvertToNullValue(variableEventArguments.CurrentValue,typeof(TValue))}
            };
            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);
            return executor.ExecuteEventExpression<OnFormatEventResult<TValue>>(definition, parameters, arguments);
        }
        /// <summary>
        /// Validation runs only as JavaScript, with the same "value" argument that the format event
        /// uses.
        /// </summary>
        public OnValidateEventResult ExecuteVariableValidateEventExpression(FormulaDefinition definition, DataContainer parameters, VariableEventArguments variableEventArguments)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Javascript);

            var variable = parameters.Variables.FirstOrDefault(v => v.CdName == variableEventArguments.VariableName);

            // Converted with typeof(string), so none of the sentinel checks in ConvertToNullValue
            // match. A null value stays null and any other value is passed through unchanged.
            var arguments = new FormulaArgument[]
            {
                new FormulaArgument{ Name = "value",Value = ConvertToNullValue(variableEventArguments.CurrentValue,typeof(string))}
            };
            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);
            return executor.ExecuteEventExpression<OnValidateEventResult>(definition, parameters, arguments);
        }

        /// <summary>
        /// Same fixed-value or JavaScript split as the user-list events, with a string stored
        /// value.
        /// </summary>
        public OnAutoCompilingEventResult ExecuteAutoCompilingEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();

            if (definition.ValueType == ImplementationTypes.Value)
            {
                var fixedValueExecutor = new FixedValueFormulaExecutor();

                return fixedValueExecutor.ExecuteEventExpression<OnAutoCompilingEventResult,string>(definition);
            }

            var arguments = new FormulaArgument[]
            {

            };

            // As with the other script calls, the configured time zone is passed here.
            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);

            return executor.ExecuteEventExpression<OnAutoCompilingEventResult>(definition, parameters, arguments);
        }
        /// <summary>
        /// The filter variant accepts only a JavaScript formula, unlike the auto-compiling event
        /// above it, which also allows a stored value.
        /// </summary>
        public OnAutoCompilingFilterEventResult ExecuteAutoCompilingFilterEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Javascript);

            var arguments = new FormulaArgument[]
            {

            };
            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);
            return executor.ExecuteEventExpression<OnAutoCompilingFilterEventResult>(definition, parameters, arguments);
        }
        #endregion
        #region VISIBLE / SKIP FORMULAS
        /// <summary>
        /// Visibility is evaluated as an SQL formula yielding a bool. No JavaScript engine is
        /// created, and neither the platform nor the time zone is involved.
        /// </summary>
        public OnVisibleEventResult ExecuteVisibleEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Sql);

            return new SqlFormulaExecutor().ExecuteEventExpression<OnVisibleEventResult, bool>(definition, parameters);
        }
        /// <summary>
        /// Skip decisions follow the same SQL-only, bool-result rule as visibility.
        /// </summary>
        public OnSkipStepEventResult ExecuteSkipStepEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Sql);

            return new SqlFormulaExecutor().ExecuteEventExpression<OnSkipStepEventResult, bool>(definition, parameters);
        }
        #endregion

        #region EXIT FORMULAS
        /// <summary>
        /// Each of the three exit events below requires an SQL formula and returns a bool-based
        /// result from a new SqlFormulaExecutor.
        /// </summary>
        public OnStepExitEventResult ExecuteStepExitEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Sql);

            return new SqlFormulaExecutor().ExecuteEventExpression<OnStepExitEventResult, bool>(definition, parameters);
        }

        public OnSummaryStepExitEventResult ExecuteSummaryStepExitEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Sql);

            return new SqlFormulaExecutor().ExecuteEventExpression<OnSummaryStepExitEventResult, bool>(definition, parameters);
        }

        public OnRepeatedStepExitEventResult ExecuteRepeatedStepExitEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Sql);

            return new SqlFormulaExecutor().ExecuteEventExpression<OnRepeatedStepExitEventResult, bool>(definition, parameters);
        }
        #endregion
        #region APPLICATION FORMULAS
        /// <summary>
        /// Takes no FormulaDefinition and checks no preconditions. The menu, scanned code, its type
        /// and the implementation text go straight to the script executor's barcode entry point.
        /// </summary>
        public  OnBarcodeScanEventResult ExecuteBarcodeScanInMenuExpression(Menu menu, string barcode, string barcodeType, string implementation)
        {
            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);

            return executor.ExecuteBarcodeScanInMenu(menu,  barcode,  barcodeType, implementation);
        }
        #endregion

        /// <summary>
        /// Same fixed-value or JavaScript split as the other user-list events, with a string stored
        /// value.
        /// </summary>
        public OnUserListSearcherEventResult ExecuteUserListSearcherEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();

            if (definition.ValueType == ImplementationTypes.Value)
            {
                var fixedValueExecutor = new FixedValueFormulaExecutor();

                return fixedValueExecutor.ExecuteEventExpression<OnUserListSearcherEventResult, string>(definition);
            }

            var arguments = new FormulaArgument[]
            {

            };

            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);

            return executor.ExecuteEventExpression<OnUserListSearcherEventResult>(definition, parameters, arguments);
        }
        /// <summary>
        /// Like the other filter events, this accepts only a JavaScript formula and passes no extra
        /// arguments.
        /// </summary>
        public OnUserListSearcherFilterEventResult ExecuteUserListSearcherFilterEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            Condition.Requires(definition, nameof(definition)).IsNotNull();
            Condition.Requires(definition.ValueType, "definition.ValueType").IsEqualTo(ImplementationTypes.Formula);
            Condition.Requires(definition.FormulaType, "definition.FormulaType").IsEqualTo(FormulaTypeValues.Javascript);

            var arguments = new FormulaArgument[]
            {

            };
            var executor = new JavascriptFormulaExecutor(_Platform, _TimeZoneInfo);
            return executor.ExecuteEventExpression<OnUserListSearcherFilterEventResult>(definition, parameters, arguments);
        }

        /// <summary>
        /// Maps a type's "no value" sentinel to null before it reaches a script: Double.MinValue,
        /// DateTime.MinValue, Int32.MinValue and Guid.Empty for their types. Each unboxing cast
        /// runs only after typeValue matches, and it requires value to be boxed as exactly that
        /// type. Example: typeValue double and value 3.5 returns 3.5, while Double.MinValue returns
        /// null.
        /// </summary>
        private object ConvertToNullValue(object value,Type typeValue)
        {
            // A null type is rejected, since the comparisons below need a type to test against.
            Condition.Requires(typeValue, nameof(typeValue)).IsNotNull();

            // Null input returns null for any type, before any cast is attempted.
            if (value == null)
                return null;
            if (typeValue == typeof(double) && (double)value == Double.MinValue)
                return null;
            if (typeValue == typeof(DateTime) && (DateTime)value == DateTime.MinValue)
                return null;
            if (typeValue == typeof(int) && (int)value == Int32.MinValue)
                return null;
            if (typeValue == typeof(Guid) && (Guid)value == Guid.Empty)
                return null;

            // Any type outside the four checked ones, such as string or decimal, is returned
            // unchanged.
            return value;
        }
    }
}
