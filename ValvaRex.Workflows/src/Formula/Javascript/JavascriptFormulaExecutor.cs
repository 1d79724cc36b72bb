/*
 * Runs formulas on a JintEngine that is created once per executor and reused by every call. Values
 * from a DataContainer are flattened into named globals: System, User, Center, Vars and UserList.
 * Event formulas are first spliced into an embedded script template together with the definition's
 * method name and argument names, and each argument value is then added as a global of the same
 * name. Failures during parameter building and execution are rethrown as
 * JavascriptFormulaException, which ValidateExecuteBarcodeScanInMenuExpression turns into a
 * failure flag.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Platform;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflows.Interpreters.Javascript;
using ValvaRex.Workflows.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model.Formula.ApplicationEvents;
using ValvaRex.Enums.Model.Formula.Enums;

namespace ValvaRex.Workflows.Formula.Javascript
{
    public class JavascriptFormulaExecutor
    {
        private JintEngine _JavascriptEngine;
        /// <summary>
        /// Chooses the branch that loads each script template.
        /// </summary>
        private readonly Platform _Platform;
        private readonly TimeZoneInfo _TimeZoneInfo;

        public JavascriptFormulaExecutor(Platform platform, TimeZoneInfo timeZoneInfo)
        {
            this._Platform = platform;
            this._TimeZoneInfo = timeZoneInfo;
            this._JavascriptEngine = new JintEngine(this._Platform, this._TimeZoneInfo);
        }

        /// <summary>
        /// Uses the machine's local time zone for the engine.
        /// </summary>
        public JavascriptFormulaExecutor(Platform platform) : this(platform, TimeZoneInfo.Local)
        {
        }

        /// <summary>
        /// Evaluates a bare expression with the container's values as globals, without wrapping it
        /// in any template.
        /// </summary>
        public T ExecuteExpression<T>(String expression, DataContainer parameters)
        {
            try
            {
                // Parameter building sits inside the try, so a failure while flattening the
                // container is wrapped too.
                var javascriptParameters = this.CreateJavascriptParameters(parameters);
                return this._JavascriptEngine.ExecuteExpression<T>(expression, javascriptParameters);
            }
            catch (Exception e)
            {
                throw new JavascriptFormulaException(e);
            }
        }

        /// <summary>
        /// Example: arguments named value and format give the parameter list "value,format" in the
        /// template, and their values become globals with those same names. Null arguments give an
        /// empty list and no extra globals.
        /// </summary>
        public TFormulaEventResult ExecuteEventExpression<TFormulaEventResult>(FormulaDefinition definition, DataContainer parameters, FormulaArgument[] arguments) where TFormulaEventResult : IJavascriptFormulaEventResult
        {
            // create the arguments part.
            string methodArgsJoined = arguments != null ? String.Join(",", arguments.Select(i => i.Name)) : string.Empty;

            // create the script.
            String scriptToInject = this.getEventScriptToInject(definition.MethodName.GetValvaRexValue(), methodArgsJoined, definition.Implementation);

            // Template building runs before this try, so its errors reach the caller unwrapped.
            try
            {
                // create the javascript parameters.
                var javascriptParameters = this.CreateJavascriptParameters(parameters);

                // add the additional arguments to the javascript parameters.
                if (arguments != null)
                {
                    foreach (var arg in arguments)
                    {
                        // Dictionary.Add throws on a repeated key, so an argument named System,
                        // User, Center, Vars or UserList fails as JavascriptFormulaException, as
                        // do two arguments with the same name.
                        javascriptParameters.Add(arg.Name, arg.Value);
                    }
                }

                return this._JavascriptEngine.ExecuteExpression<TFormulaEventResult>(scriptToInject, javascriptParameters);
            }
            catch (Exception e)
            {
                throw new JavascriptFormulaException(e);
            }
        }

        /// <summary>
        /// Runs a menu barcode handler. The implementation goes into its own template, and the
        /// script sees only menu, barcode and barcodeType, none of the DataContainer globals.
        /// </summary>
        public OnBarcodeScanEventResult ExecuteBarcodeScanInMenu(Menu menu, String barcode, String barcodeType, String implementation)
        {
            // create the script.
            String scriptToInject = this.getOnScanBarcodeInMenuScriptToInject(implementation);

            try
            {
                // create the javascript parameters.
                var javascriptParameters = new Dictionary<String, Object>();
                javascriptParameters.Add(nameof(menu), menu);
                javascriptParameters.Add(nameof(barcode), barcode);
                javascriptParameters.Add(nameof(barcodeType), barcodeType);
                
                return this._JavascriptEngine.ExecuteExpression<OnBarcodeScanEventResult>(scriptToInject, javascriptParameters);
            }
            catch (Exception e)
            {
                throw new JavascriptFormulaException(e);
            }
        }

        /// <summary>
        /// Runs the handler once and reports the outcome. Only FormulaException is caught, so an
        /// error raised while loading the template still propagates.
        /// </summary>
        public FormulaValidationResult ValidateExecuteBarcodeScanInMenuExpression(Menu menu, String barcode, String barcodeType, String implementation)
        {
            var retVal = new FormulaValidationResult();

            try
            {
                this.ExecuteBarcodeScanInMenu(menu, barcode, barcodeType, implementation);
                retVal.Success = true;
            }
            catch (FormulaException e)
            {
                retVal.Success = false;
                retVal.Exception = e;
            }

            return retVal;
        }

        /// <summary>
        /// Example: a variable Weight whose only key is Value becomes Vars.Weight holding the bare
        /// value. A variable with several keys becomes Vars.Weight holding a dictionary keyed by
        /// each key's PascalCase text.
        /// </summary>
        private Dictionary<String, Object> CreateJavascriptParameters(DataContainer parameters)
        {
            Dictionary<String, Object> scriptParameters = new Dictionary<String, Object>();

            scriptParameters.Add("System", parameters.SystemVariables);
            scriptParameters.Add("User", parameters.UserVariables);
            scriptParameters.Add("Center", parameters.CenterVariables);

            var vars = new Dictionary<String, Object>();
            Dictionary<String, Object> _WithKeys;
            foreach (DataContainerVariable v in parameters.Variables)
            {
                if (v.Keys.Count == 1 && v.Keys[0].Key == KeyTypes.Value)
                {
                    KeyTypes key = v.Keys[0].Key;
                    // A repeated CdName makes Add throw.
                    vars.Add(v.CdName, v.Values[key]);
                }
                else
                {
                    // A new dictionary for each variable keeps each variable's entries separate.
                    _WithKeys = new Dictionary<String, Object>();
                    foreach (var entry in v.Values)
                    {
                        KeyTypes key = entry.Key;
                        var valueType = v.Keys.Where(x => x.Key == key).First().ValueType;
                        _WithKeys.Add(key.GetValvaRexValueAsPascalCase(), entry.Value);
                    }
                    vars.Add(v.CdName, _WithKeys);
                }
            }
            scriptParameters.Add("Vars", vars);

            var userListVariables = new Dictionary<String, Object>();
            foreach (var userListVariable in parameters.UserListVariables)
            {
                // Entries are keyed by alias, so two lists that share an alias make Add throw.
                userListVariables.Add(userListVariable.Alias, userListVariable.Value);
            }
            scriptParameters.Add("UserList", userListVariables);

            return scriptParameters;
        }

        /// <summary>
        /// Replaces every occurrence of {methodName}, {arguments} and {methodImplementation}, in
        /// that order. As a result, later placeholders that appear inside the method name or the
        /// arguments are themselves substituted, while the implementation is inserted verbatim.
        /// </summary>
        private String getEventScriptToInject(String methodName, String arguments, String implementation)
        {
            String template = null;
            if (this._Platform == Platform.Android)
            {
                template = ResourceManager.GetResourceTextFile(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.templates.executeEvent.js");
            }
            else if (this._Platform == Platform.Windows)
            {
                template = ResourceManager.GetResourceTextFile(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.templates.executeEvent.js");
            }
            else if (this._Platform == Platform.iOS)
            {
                template = ResourceManager.GetResourceTextFile(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.templates.executeEvent.js");
            }

            template = template.Replace("{methodName}", methodName);
            template = template.Replace("{arguments}", arguments);
            template = template.Replace("{methodImplementation}", implementation);

            return template;
        }

        /// <summary>
        /// Loads the barcode template and inserts the implementation at each {implementation}
        /// placeholder.
        /// </summary>
        private String getOnScanBarcodeInMenuScriptToInject(String implementation)
        {
            // load the template script.
            String template = null;
            if (this._Platform == Platform.Android)
            {
                template = ResourceManager.GetResourceTextFile(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.templates.executeBarcodeScanInMenu.js");
            }
            else if (this._Platform == Platform.Windows)
            {
                template = ResourceManager.GetResourceTextFile(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.templates.executeBarcodeScanInMenu.js");
            }
            else if (this._Platform == Platform.iOS)
            {
                template = ResourceManager.GetResourceTextFile(
                    "ValvaRex.Foundation.Interpreters.Javascript.Resources.templates.executeBarcodeScanInMenu.js");
            }

            template = template.Replace("{implementation}", implementation);
            return template;
        }
    }
}
