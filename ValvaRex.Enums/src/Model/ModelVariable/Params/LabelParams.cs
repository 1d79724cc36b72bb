/*
 * Holds only the GUI mode of a label variable. It is editable by default, and MapValues copies the
 * mode from a Params object, falling back to Editable when none is set.
 */
using Conditions;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class LabelParams : IParams
    {
        private GuiModeValues _GuiMode;

        public GuiModeValues GuiMode => _GuiMode;

        public LabelParams()
        {
            _GuiMode = GuiModeValues.Editable;
        }

        public void MapValues(Params parameters)
        {
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
        }
    }
}
