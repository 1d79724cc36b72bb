/*
 * Reads the workflow start parameters out of an Android Intent and packs them into an
 * InitializationData. Missing close actions become empty strings, missing ids become Guid.Empty or
 * long.MinValue, and preset values stay null. When only an instance id is given, the event id is
 * looked up from it.
 */
using System;
using Android.Content;
using TaltaTor.Core.WorkflowUtils;
using TaltaTor.Core.Business;

namespace ValvaRex.Workflow.WorkflowUtils
{
    public class AndroidInitializationDataManager : IInitializationDataManager
    {
        /// <summary>
        /// Set once by the constructor; every call to GetInitializationData reads from this same
        /// intent.
        /// </summary>
        private Intent _intent;

        public AndroidInitializationDataManager(Intent intent)
        {
            _intent = intent;
        }

        public InitializationData GetInitializationData()
        {
            var instanceCloseAction = _intent.GetStringExtra("InstanceCloseAction") ?? string.Empty;
            var userCloseAction = _intent.GetStringExtra("UserCloseAction") ?? string.Empty;
            var uiEventStr = _intent.GetStringExtra("UiEvent") ?? string.Empty;
            // An absent extra gives Guid.Empty; a present value that is not a valid Guid makes the
            // Guid constructor throw FormatException.
            var uiEvent = uiEventStr != string.Empty ? new Guid(uiEventStr) : Guid.Empty;
            var uiInstanceStr = _intent.GetStringExtra("UiInstance") ?? string.Empty;
            var uiInstance = uiInstanceStr != string.Empty ? new Guid(uiInstanceStr) : Guid.Empty;

            // An intent that names an instance but no event gets the event from that instance;
            // when no event is found, uiEvent stays Guid.Empty.
            if (uiEvent == Guid.Empty && uiInstance != Guid.Empty)
            {
                Event evt = Event.GetEventFromUiInstance(uiInstance);
                if (evt != null)
                    uiEvent = evt.UiSync;
            }

            var serialNumber = _intent.GetStringExtra("PresetSerialNumber");
            var serialVarName = _intent.GetStringExtra("PresetSerialNumberVariableName");
            var customerUIStr = _intent.GetStringExtra("PresetCustomerUI");
            // Only null maps to Guid.Empty here; an empty string goes to the Guid constructor.
            var customerUI = customerUIStr == null ? Guid.Empty : new Guid(customerUIStr);
            var newInstance = _intent.GetBooleanExtra("NewInstance", false);
            // long.MinValue marks an intent with no model id, since any real id would be a
            // different value.
            var idModel = _intent.GetLongExtra("IdModel", long.MinValue);
            var action = _intent.GetStringExtra("Action");
           
            var workflowInitializationData = new InitializationData(instanceCloseAction,
                                              userCloseAction,
                                              uiEvent,
                                              newInstance,
                                              idModel,
                                              uiInstance,
                                              serialNumber,
                                              serialVarName,
                                              customerUI,
                                              action);
            return workflowInitializationData;
        }          

    }
}
