/*
 * Holds the display settings of a category-list variable: its GUI mode, whether it enables
 * recomputing, and whether documents and additional infos are shown. The constructor sets the
 * defaults, and MapValues overwrites them from a Params object, reading the two visibility flags
 * from a key/value list.
 */
using System.Linq;
using Conditions;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class CategoryListParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;
        private bool _DocumentsVisible;
        private bool _AdditionalDataVisible;

        public GuiModeValues GuiMode => _GuiMode;
        public bool IsRecomputingEnabler => _IsRecomputingEnabler;
        public bool DocumentsVisible => _DocumentsVisible;
        public bool AdditionalDataVisible => _AdditionalDataVisible;

        public CategoryListParams()
        {
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
            _AdditionalDataVisible = false;
            _DocumentsVisible = false;
        }

        public void MapValues(Params parameters)
        {
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            // A null mode falls back to Editable instead of keeping the value from an earlier
            // call.
            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;

            if (parameters.InfoVisibilitySettings != null)
            {
                // A repeated key makes ToDictionary throw, and each value goes through
                // Convert.ToBoolean, so a value it cannot convert throws as well.
                var infoVisiLists = Params.FromParametersList(parameters.InfoVisibilitySettings)
                                                .ToDictionary(kvp => kvp.Key, kvp => System.Convert.ToBoolean(kvp.Value));

                // An absent key leaves its flag as it was, so a list naming only Infos changes
                // just that flag; the key match is case-sensitive.
                if (infoVisiLists.ContainsKey("Documents"))
                {
                    _DocumentsVisible = infoVisiLists["Documents"];
                }

                if (infoVisiLists.ContainsKey("Infos"))
                {
                    _AdditionalDataVisible = infoVisiLists["Infos"];
                }
            }
        }
    }
}
