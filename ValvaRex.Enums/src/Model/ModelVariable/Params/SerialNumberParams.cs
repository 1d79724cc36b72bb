/*
 * Gives a serial number variable its GUI mode and recomputation flag, starting at Editable and
 * false and replaced in MapValues from Params, where a missing GUI_MODE falls back to Editable.
 */
#region using directives

using Conditions;

#endregion

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class SerialNumberParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;

        public GuiModeValues GuiMode
        {
            get { return _GuiMode; }
        }
        
        public bool IsRecomputingEnabler
        {
            get { return _IsRecomputingEnabler; }
        }

        public SerialNumberParams()
        {
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
        }
        
        public void MapValues(Params parameters)
        {
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;
        }
    }
}
