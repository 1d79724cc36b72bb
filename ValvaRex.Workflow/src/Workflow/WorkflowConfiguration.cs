/*
 * Holds workflow settings, currently just an optional preset serial number. The preset is
 * immutable once built and may carry the name of the variable it belongs to.
 */
namespace ValvaRex.Workflow.Workflow
{
    public class WorkflowConfiguration
    {
        public PresetSerialNumber PresetSerialNumber { get; set; }
    }

    public class PresetSerialNumber
    {
        /// <summary>
        /// VariableName stays null with this constructor, so callers must handle a preset that has
        /// no variable name.
        /// </summary>
        public PresetSerialNumber(string serialNumberPresetValue)
        {
            SerialNumberPresetValue = serialNumberPresetValue;
        }
        public PresetSerialNumber(string variableName, string serialNumberPresetValue)
        {
            VariableName = variableName;
            SerialNumberPresetValue = serialNumberPresetValue;
        }
        public string VariableName { get; }
        public string SerialNumberPresetValue { get; }
    }
}
