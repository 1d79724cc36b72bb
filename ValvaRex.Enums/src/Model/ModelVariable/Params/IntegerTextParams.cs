/*
 * Holds the same three settings as the double text variant: edit mode, recomputation flag and scan
 * flag start at Editable, false and false, and every MapValues call overwrites all of them from
 * the given Params.
 */
using Conditions;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    /// <summary>
    /// Scanning is off unless the parameters allow it.
    /// </summary>
    public class IntegerTextParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;
        private bool _AllowScan;

        public bool AllowScan => _AllowScan;
        public GuiModeValues GuiMode => _GuiMode;
        public bool IsRecomputingEnabler => _IsRecomputingEnabler;

        public IntegerTextParams()
        {
            _AllowScan = false;
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
        }

        public void MapValues(Params parameters)
        {
            // A null argument throws here, leaving the previous values intact.
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();
            // Null mode falls back to Editable.
            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;
            // No fallback applies, so a false in the parameters always replaces an earlier true.
            _AllowScan = parameters.AllowScan;
        }
    }
}
