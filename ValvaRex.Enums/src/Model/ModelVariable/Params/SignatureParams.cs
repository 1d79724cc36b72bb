/*
 * Gives a signature variable its GUI mode, starting at GuiModeValues.Editable in the constructor
 * and replaced by MapValues from Params, with Editable again when GUI_MODE is absent.
 */
#region using directives

using Conditions;

#endregion

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class SignatureParams : IParams
    {
        private GuiModeValues _GuiMode;

        public GuiModeValues GuiMode
        {
            get { return _GuiMode; }
        }

        public SignatureParams()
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
