/*
 * Keeps an edit mode and a recomputation flag that start as Editable and false; MapValues then
 * overwrites both from a Params object, so reads before that call return the defaults.
 */
using Conditions;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    /// <summary>
    /// Carries only the edit mode and the recomputation flag.
    /// </summary>
    public class CheckParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;

        public GuiModeValues GuiMode => _GuiMode;
        public bool IsRecomputingEnabler => _IsRecomputingEnabler;

        public CheckParams()
        {
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
        }

        public void MapValues(Params parameters)
        {
            // Throws on a null argument before any field is changed.
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            // Null mode means Editable.
            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;
        }
    }
}
