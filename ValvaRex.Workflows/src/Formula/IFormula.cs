/*
 * Contract for a formula backend, with one method per event kind. Most methods take the formula
 * definition and the current DataContainer of variable values and return that event's own result
 * type. Variable formatting and validation also receive VariableEventArguments. The barcode-scan
 * method instead takes a menu, the scanned barcode, its type and the implementation text directly.
 */
using System;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.ApplicationEvents;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Enums.Model.Formula.Events;

namespace ValvaRex.Workflows.Formula
{
    /// <summary>
    /// Defines all formula supported typs.
    /// </summary>
    public interface IFormula
    {
        // Autocompilation And Filtering:
        OnPdfFilenameEventResult ExecutePdfFilenameEventExpression(FormulaDefinition definition, DataContainer parameters);

        // Misc Step Inputs:
        OnSelectUserListEventResult ExecuteStepSelectUserListEventExpression(FormulaDefinition definition, DataContainer parameters);
        OnSelectUserListItemEventResult ExecuteStepSelectUserListItemEventExpression(FormulaDefinition definition, DataContainer parameters);

        // Variable Inputs
        OnDefaultValueEventResult<TValue> ExecuteVariableDefaultValueEventExpression<TValue>(FormulaDefinition definition, DataContainer parameters);
        /// <summary>
        /// Like the default-value event, this is generic over TValue, so the result is typed by the
        /// value type the caller chooses.
        /// </summary>
        OnFormatEventResult<TValue> ExecuteVariableFormatEventExpression<TValue>(FormulaDefinition definition, DataContainer parameters, VariableEventArguments variableEventArguments);
        OnValidateEventResult ExecuteVariableValidateEventExpression(FormulaDefinition definition, DataContainer parameters, VariableEventArguments variableEventArguments);

        /// <summary>
        /// Auto-compiling has a value event and a separate filter event, each with its own result
        /// type.
        /// </summary>
        OnAutoCompilingEventResult ExecuteAutoCompilingEventExpression(FormulaDefinition definition, DataContainer parameters);
        OnAutoCompilingFilterEventResult ExecuteAutoCompilingFilterEventExpression(FormulaDefinition definition, DataContainer parameters);

        // visible
        OnVisibleEventResult ExecuteVisibleEventExpression(FormulaDefinition definition, DataContainer parameters);

        // Step Properties
        OnSkipStepEventResult ExecuteSkipStepEventExpression(FormulaDefinition definition, DataContainer parameters);

        /// <summary>
        /// Ordinary, summary and repeated steps each have their own exit event and result type.
        /// </summary>
        OnStepExitEventResult ExecuteStepExitEventExpression(FormulaDefinition definition, DataContainer parameters);
        OnSummaryStepExitEventResult ExecuteSummaryStepExitEventExpression(FormulaDefinition definition, DataContainer parameters);
        OnRepeatedStepExitEventResult ExecuteRepeatedStepExitEventExpression(FormulaDefinition definition, DataContainer parameters);

        // Application Events
        OnBarcodeScanEventResult ExecuteBarcodeScanInMenuExpression(Menu menu, String barcode, String barcodeType, String implementation);

        /// <summary>
        /// As with auto-compiling, user list searching splits into a main event and a filter event.
        /// </summary>
        OnUserListSearcherEventResult ExecuteUserListSearcherEventExpression(FormulaDefinition definition, DataContainer parameters);
        OnUserListSearcherFilterEventResult ExecuteUserListSearcherFilterEventExpression(FormulaDefinition definition, DataContainer parameters);
    }
}
