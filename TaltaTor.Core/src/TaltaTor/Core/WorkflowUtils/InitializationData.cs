/*
 * Carries ten values as readonly fields that the constructor sets once, so an instance cannot
 * change after creation.
 */
using System;

namespace TaltaTor.Core.WorkflowUtils
{
    public class InitializationData
    {
        public readonly string InstanceCloseAction;
        public readonly string UserCloseAction;
        public readonly Guid EventUi;
        public readonly bool IsNewInstance;
        public readonly long IdModel;
        public readonly Guid UiInstance;
        public readonly string PresetSerialNumber;
        public readonly string PresetSerialNumberVariableName;
        public readonly Guid PresetCustomerUi;
        public readonly string Action;

        /// <summary>
        /// Copies each argument unchanged into the matching field with no validation, so null
        /// strings or Guid.Empty reach consumers as given.
        /// </summary>
        public InitializationData(String instanceCloseAction, String userCloseAction, Guid eventUi, bool isNewInstance,
            long idModel, Guid uiInstance, string presetSerialNumber, string presetSerialNumberVariableName,
            Guid presetCustomerUi, string action)
        {
            InstanceCloseAction = instanceCloseAction;
            UserCloseAction = userCloseAction;
            EventUi = eventUi;
            IsNewInstance = isNewInstance;
            IdModel = idModel;
            UiInstance = uiInstance;
            PresetSerialNumber = presetSerialNumber;
            PresetSerialNumberVariableName = presetSerialNumberVariableName;
            PresetCustomerUi = presetCustomerUi;
            Action = action;
        }
    }
}
