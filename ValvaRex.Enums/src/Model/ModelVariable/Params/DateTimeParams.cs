/*
 * Holds the GUI mode, the recomputing flag and the date/time picker mode of a date-time variable.
 * These default to editable with the Date picker until MapValues copies values from a Params
 * object.
 */
using Conditions;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class DateTimeParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;
        private DateTimePickerModeValues _DateTimeMode;

        public GuiModeValues GuiMode => _GuiMode;
        public bool IsRecomputingEnabler => _IsRecomputingEnabler;
        public DateTimePickerModeValues DateTimeMode => _DateTimeMode;

        public DateTimeParams()
        {
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
            _DateTimeMode = DateTimePickerModeValues.Date;
        }

        public void MapValues(Params parameters)
        {
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;
            // A null picker mode falls back to Date, the same value the constructor uses, so
            // leaving it unset gives the picker mode of a freshly built instance.
            _DateTimeMode = parameters.DateTimePickerMode ?? DateTimePickerModeValues.Date;
        }
    }
}
