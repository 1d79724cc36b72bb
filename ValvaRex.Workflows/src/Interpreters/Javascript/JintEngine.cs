/*
 * Runs user-supplied JavaScript formulas, expressions and predicates in a Jint engine and converts
 * the result to a requested .NET type. Each call builds a fresh engine and runs a
 * platform-specific script bundle from JavascriptProgram in it, so no script state carries over
 * between calls. The public methods pass the source to one of the private Execute overloads. Those
 * overloads share a common core that sets the parameters as globals, runs the source and then
 * either invokes a named function or reads the completion value. ConvertJsValue then maps the
 * JsValue to T, turning JavaScript dates into the configured time zone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValvaRex.Workflows.Formula.Javascript;
using ValvaRex.Workflows.Utils;
using ValvaRex.Enums.Platform;

namespace ValvaRex.Workflows.Interpreters.Javascript {
    public class JintEngine {
        /// <summary>
        /// Selects which script bundle GetProgram loads; platforms other than Windows, Android and
        /// iOS make every execution throw.
        /// </summary>
        readonly Platform _Platform;
        /// <summary>
        /// Zone used both as the engine's local time zone and as the target zone when converting
        /// returned dates out of UTC.
        /// </summary>
        private readonly TimeZoneInfo _TimeZoneInfo;
        public JintEngine(Platform platform, TimeZoneInfo timeZoneInfo) {
            _Platform = platform;
            _TimeZoneInfo = timeZoneInfo;
        }
        /// <summary>
        /// Falls back to the machine's local time zone.
        /// </summary>
        public JintEngine(Platform platform): this(platform, TimeZoneInfo.Local) {
        }
        /// <summary>
        /// Engine options: debugger statements are disabled, strict mode is on, number formatting
        /// uses the invariant culture, the recursion depth is capped at 10, and each run is given a
        /// one-minute timeout. The bundle is executed before any caller source, so that source can
        /// use whatever the bundle defines.
        /// </summary>
        private Jint.Engine CreateEngine() {
            var e = new Jint.Engine(options =>
                options
                    .AllowDebuggerStatement(false)
                    .DebugMode(false)
                    .DiscardGlobal(true)
                    .Culture(CultureInfo.InvariantCulture)
                    .LocalTimeZone(_TimeZoneInfo)
                    .Strict(true)
                    .LimitRecursion(10)
                    .TimeoutInterval(TimeSpan.FromMinutes(1))
                );
            var program = GetProgram();
            e.Execute(program.Program);
            return e;
        }
        /// <summary>
        /// Returns the ordered list of embedded resource names whose scripts form the engine's base
        /// library. Order matters because later scripts may depend on definitions made by earlier
        /// ones.
        /// </summary>
        private JavascriptProgram GetProgram() {
            JavascriptProgram program = null;
            if (_Platform == Platform.Windows) {
                program = new JavascriptProgram(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.plugins.selfish.js",

                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.valvarex.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.enums.valvarex.enums.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.defaultValueEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.autoCompilingEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.formatEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.validateEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.selectUserListEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.selectUserListItemEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.pdfFilenameEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.application.valvarex.application.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.events.valvarex.events.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.events.valvarex.events.baseProvider.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.autoCompilingFilterEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.userListSearcherSelectorEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.userListSearcherFilterEventResult.js"
                );
            }
            else if (_Platform == Platform.Android) {
                program = new JavascriptProgram(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.plugins.selfish.js",

                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.valvarex.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.enums.valvarex.enums.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.defaultValueEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.autoCompilingEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.formatEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.validateEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.selectUserListEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.selectUserListItemEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.pdfFilenameEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.application.valvarex.application.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.events.valvarex.events.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.events.valvarex.events.baseProvider.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.autoCompilingFilterEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.userListSearcherSelectorEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.userListSearcherFilterEventResult.js"
                );
            }
            else if (_Platform == Platform.iOS) {
                program = new JavascriptProgram(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.plugins.selfish.js",

                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.valvarex.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.enums.valvarex.enums.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.defaultValueEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.autoCompilingEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.formatEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.validateEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.selectUserListEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.selectUserListItemEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.pdfFilenameEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.application.valvarex.application.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.events.valvarex.events.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.events.valvarex.events.baseProvider.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.autoCompilingFilterEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.userListSearcherSelectorEventResult.js",
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.valvarex.model.valvarex.model.userListSearcherFilterEventResult.js"
                );
            }
            else {
                // Any Platform value without a branch ends here, so no engine is ever created for
                // it.
                throw new NotImplementedException();
            }
            return program;
        }
        /// <summary>
        /// Shared core of every execution path. It creates a new engine, sets each parameter as a
        /// global variable, runs the source with comments not kept by the parser, and then lets the
        /// callback pull the result out. Parameters must be set before the source runs so the
        /// source can reference them, and a null dictionary simply adds no globals.
        /// </summary>
        private Jint.Native.JsValue Execute(string source, Dictionary<string, object> parameters, Func<Jint.Engine, Jint.Native.JsValue> execute) {
            var e = CreateEngine();
            if (parameters != null) {
                parameters.ToList().ForEach(i => e.SetValue(i.Key, i.Value));
            }
            e.Execute(source, new Jint.Parser.ParserOptions() { Comment = false });
            return execute(e);
        }
        /// <summary>
        /// Runs the source for its definitions, then calls the global function named propertyName
        /// with the given arguments and returns that call's value.
        /// </summary>
        private Jint.Native.JsValue Execute(string source, string propertyName, object[] arguments, Dictionary<string, object> parameters) {
            return Execute(source, parameters, (e) => {
                return e.Invoke(propertyName, arguments);
            });
        }
        /// <summary>
        /// Returns the completion value of the source, the value of the last statement it
        /// evaluated. For example, "x &gt; 3" with parameters {x: 5} gives true.
        /// </summary>
        private Jint.Native.JsValue Execute(string source, Dictionary<string, object> parameters) {
            return Execute(source, parameters, (e) => {
                return e.GetCompletionValue();
            });
        }
        private T Execute<T>(string source, string propertyName, object[] arguments, Dictionary<string, object> parameters) {
            var result = Execute(source, propertyName, arguments, parameters);
            return ConvertJsValue<T>(result);
        }
        private T Execute<T>(string source, Dictionary<string, object> parameters) {
            var result = Execute(source, parameters);
            return ConvertJsValue<T>(result);
        }
        /// <summary>
        /// Maps a JavaScript value to T. Nullable&lt;X&gt; is unwrapped first, so int? is handled
        /// like int. An undefined result throws ArgumentNullException, while a null result returns
        /// default(T), which is null for int? but 0 for int. Types not listed below throw
        /// NotSupportedException.
        /// </summary>
        private T ConvertJsValue<T>(Jint.Native.JsValue value) {
            var type = typeof(T);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)) {
                type = type.GetGenericArguments()[0];
            }
            if (value.IsUndefined()) {
                throw new ArgumentNullException();
            }
            else if (value.IsNull()) {
                return default(T);
            }
            else if (type == typeof(DateTime)) {
                // The JavaScript date is read as UTC, shifted into _TimeZoneInfo and marked
                // Unspecified. For example, 10:00 UTC with a UTC+2 zone comes back as 12:00
                // Unspecified.
                return (T)Convert.ChangeType(DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(value.AsDate().ToDateTime(), _TimeZoneInfo), DateTimeKind.Unspecified), type);
            }
            else if (type == typeof(double) || type == typeof(int) || type == typeof(decimal) || type == typeof(float)) {
                // The value always arrives as a double. Convert.ChangeType to int rounds to the
                // nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4, and values out of
                // range throw OverflowException.
                return (T)Convert.ChangeType(value.AsNumber(), type);
            }
            else if (type == typeof(string)) {
                return (T)Convert.ChangeType(value.AsString(), type);
            }
            else if (type == typeof(Guid)) {
                // The string must be in a format Guid accepts, otherwise the constructor throws
                // FormatException.
                return (T)Convert.ChangeType(new Guid(value.AsString()), type);
            }
            else if (type == typeof(bool)) {
                return (T)Convert.ChangeType(value.AsBoolean(), type);
            }
            else if (type.IsClass && value.IsObject()) {
                var expandoValue = value.ToObject();
                IDictionary<string, object> expandoValueDictionary;
                if (expandoValue != null) {
                    expandoValueDictionary = (IDictionary<string, object>)expandoValue;
                    // Keys are copied to a list first, so entries can be reassigned while looping.
                    // Only top-level values are adjusted and nested objects are left as returned.
                    expandoValueDictionary.Keys.ToList().ForEach((key) => {
                        var s = expandoValueDictionary[key];
                        if (s != null) { 
                            if (s.GetType() == typeof(DateTime)) {
                                // Same UTC-to-zone conversion as for a top-level date result.
                                expandoValueDictionary[key] = DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc((DateTime)s, _TimeZoneInfo), DateTimeKind.Unspecified);
                            }
                            if (s.GetType() == typeof(double)) {
                                if (double.IsNaN((double)s)) {
                                    // A NaN anywhere at the top level aborts the whole conversion.
                                    throw new JavascriptFormulaException(new ArithmeticException("NaN double"));
                                }
                            }
                        }
                    });
                }
                // The cast runs even when expandoValue is null, leaving that case to FromDynamic.
                return ((IDictionary<string, object>)expandoValue).FromDynamic<T>();
            }
            else {
                throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Wraps the formula text as the body of a function whose parameters are the argument
        /// names, then invokes it with the values. Keys and Values of one unchanged Dictionary
        /// enumerate in matching order, so each name pairs with its value. For example, {a: 1, b:
        /// 2} and "return a + b;" build "function formula(a,b) {return a + b;}", which is called
        /// with [1, 2] and returns 3. A formula without a return yields undefined and therefore
        /// throws.
        /// </summary>
        public T ExecuteFormula<T>(string formula, Dictionary<string, object> arguments) {
            var source =
            $@"function formula({string.Join(",", arguments.Keys)}) {{{formula}}}";
            return Execute<T>(source, "formula", arguments.Values.ToArray(), null);
        }
        /// <summary>
        /// Unlike ExecuteFormula, the expression sees parameters as globals, and its last evaluated
        /// value is the result.
        /// </summary>
        public T ExecuteExpression<T>(string expression, Dictionary<string, object> parameters) {
            var result = Execute(expression, parameters);
            return ConvertJsValue<T>(result);
        }
        /// <summary>
        /// A null result gives false, and an undefined result throws ArgumentNullException.
        /// </summary>
        public bool ExecutePredicate(string predicate, Dictionary<string, object> parameters) {
            return ExecuteExpression<bool>(predicate, parameters);
        }
    }
}
