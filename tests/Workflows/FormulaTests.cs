/*
 * Tests the workflow formula engine: JavaScript scripts for default values, validation and barcode
 * scans, SQL conditions with {Var.x} and {User.x} placeholders, extracting references from a
 * formula, and fixed values. Data builds a fresh container on each call, with the user's first
 * name and one variable Qty set to 5. Js wraps a script into a JavaScript definition of the
 * Formula type for a given event name. Each test builds its own WorkflowFormula for Android, so no
 * state is shared.
 */
using System;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Platform;
using ValvaRex.Workflows.Formula.Javascript;
using ValvaRex.Workflows.Formula.Sql;
using Xunit;
using WorkflowFormula = ValvaRex.Workflows.Formula.Formula;

namespace ValvaRex.Tests.Workflows
{
    public class FormulaTests
    {
        /// <summary>
        /// Scripts read Qty as Vars.Qty and SQL reads it as {Var.Qty}. Its value is stored under
        /// KeyTypes.Value.
        /// </summary>
        private static DataContainer Data()
        {
            var data = new DataContainer();
            data.UserVariables.FirstName = "Ann";
            var qty = new DataContainerVariable("Qty", "TXT", "NR");
            qty.Values[KeyTypes.Value] = 5;
            data.Variables.Add(qty);
            return data;
        }

        private static FormulaDefinition Js(Names name, string implementation) =>
            new FormulaDefinition { ValueType = ImplementationTypes.Formula, FormulaType = FormulaTypeValues.Javascript, MethodName = name, Implementation = implementation };

        [Fact]
        public void JavascriptDefaultValueAndValidationAreComputedFromVars()
        {
            var formula = new WorkflowFormula(Platform.Android);

            // Vars.Qty is 5, so the script returns 5 * 2 = 10.
            var result = formula.ExecuteVariableDefaultValueEventExpression<int>(Js(Names.onDefaultValue, "return Vars.Qty * 2;"), Data());
            Assert.Equal(10, result.Value);

            // The script returns only on error. When it falls through with no return value, the
            // result is expected to be OK.
            var validate = Js(Names.onValidate,
                "if (value.length > Vars.Qty) { return { status: valvarex.enums.OnValidateStatus.ERROR, message: 'max ' + Vars.Qty }; }");
            // "ABCDEF" has 6 characters, more than Qty (5), so the result is ERROR with the
            // message "max 5". "ABC" has 3 characters, so the result is OK.
            var tooLong = formula.ExecuteVariableValidateEventExpression(validate, Data(), new VariableEventArguments { VariableName = "Code", CurrentValue = "ABCDEF" });
            Assert.Equal(OnValidateStatus.ERROR, tooLong.Status);
            Assert.Equal("max 5", tooLong.Message);
            var ok = formula.ExecuteVariableValidateEventExpression(validate, Data(), new VariableEventArguments { VariableName = "Code", CurrentValue = "ABC" });
            Assert.Equal(OnValidateStatus.OK, ok.Status);
        }

        [Fact]
        public void JavascriptErrorsAndWrongDefinitionsAreRejected()
        {
            var formula = new WorkflowFormula(Platform.Android);
            // Reading a property of undefined inside the script must surface as
            // JavascriptFormulaException.
            Assert.Throws<JavascriptFormulaException>(() =>
                formula.ExecuteVariableDefaultValueEventExpression<int>(Js(Names.onDefaultValue, "return Vars.Qty.missing.length;"), Data()));
            // A plain Value definition is rejected for onValidate with an ArgumentException or a
            // subclass of it.
            var fixedValue = new FormulaDefinition { ValueType = ImplementationTypes.Value, MethodName = Names.onValidate, Implementation = "x" };
            Assert.ThrowsAny<ArgumentException>(() =>
                formula.ExecuteVariableValidateEventExpression(fixedValue, Data(), new VariableEventArguments { CurrentValue = "x" }));
        }

        [Fact]
        public void BarcodeScanInMenuReturnsTheScriptResult()
        {
            // The script matches the AGENDA menu and returns only the model, "M-8001". The barcode
            // in the result still comes back as "8001", and the status is OK.
            var result = new WorkflowFormula(Platform.Android).ExecuteBarcodeScanInMenuExpression(Menu.AGENDA, "8001", "EAN13",
                "if (menu === valvarex.enums.Menu.AGENDA) { return { model: 'M-' + barcode }; }");
            Assert.Equal("M-8001", result.Model);
            Assert.Equal("8001", result.Barcode);
            Assert.Equal(OnBarcodeScanStatus.OK, result.Status);
        }

        [Fact]
        public void SqlConditionIsEvaluatedOnTheDataContainer()
        {
            // With Qty 5 and FirstName "Ann", "5 > 3 AND 'Ann' = 'Ann'" evaluates to true.
            var exit = new FormulaDefinition { ValueType = ImplementationTypes.Formula, FormulaType = FormulaTypeValues.Sql, MethodName = Names.onStepExit,
                Implementation = "{Var.Qty} > 3 AND {User.FirstName} = 'Ann'" };
            Assert.True(new WorkflowFormula(Platform.Android).ExecuteStepExitEventExpression(exit, Data()).Value);
            // 5 > 7 is false.
            Assert.False(new SqlFormulaExecutor().ExecuteExpression<bool>("{Var.Qty} > 7", Data()));

            // A placeholder naming a variable that is not in the container raises
            // SqlFormulaException.
            Assert.Throws<SqlFormulaException>(() => new SqlFormulaExecutor().ExecuteExpression<bool>("{Var.Missing} > 1", Data()));
            // The same onStepExit definition, relabelled as JavaScript, must be rejected with an
            // ArgumentException.
            exit.FormulaType = FormulaTypeValues.Javascript;
            Assert.ThrowsAny<ArgumentException>(() => new WorkflowFormula(Platform.Android).ExecuteStepExitEventExpression(exit, Data()));
        }

        [Fact]
        public void FormulaInfoSkipsReferencesToUserValues()
        {
            // Only {Var.x} references are reported, so of the two placeholders only Qty comes
            // back.
            var info = Assert.Single(new SqlFormulaExecutor().GetInfoFromFormula("{User.FirstName} + {Var.Qty}", Data()));
            Assert.Equal("Qty", info.Variable.CdName);
        }

        [Fact]
        public void FixedValueIsReadInInvariantCulture()
        {
            // "2.5" must parse to 2.5 with "." as the decimal point, whatever the current culture.
            // A non-number such as "abc" raises FormatException.
            var definition = new FormulaDefinition { ValueType = ImplementationTypes.Value, Implementation = "2.5" };
            Assert.Equal(2.5, new WorkflowFormula(Platform.Android).ExecuteVariableDefaultValueEventExpression<double>(definition, Data()).Value);
            definition.Implementation = "abc";
            Assert.Throws<FormatException>(() => new WorkflowFormula(Platform.Android).ExecuteVariableDefaultValueEventExpression<double>(definition, Data()));
        }
    }
}
