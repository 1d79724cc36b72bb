/*
 * Holds the display settings of a list variable: its GUI mode, whether it enables recomputing, and
 * whether documents, additional infos and categories are shown. The constructor gives an editable
 * field with every flag off. MapValues overwrites these from a Params object, taking the
 * visibility flags from a key/value list by fixed key names.
 */
using System.Linq;
using Conditions;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class ListParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;
        private bool _DocumentsVisible;
        private bool _AdditionalDataVisible;
        private bool _CategoriesVisible;

        public GuiModeValues GuiMode => _GuiMode;
        public bool IsRecomputingEnabler => _IsRecomputingEnabler;
        public bool DocumentsVisible => _DocumentsVisible;
        public bool AdditionalDataVisible => _AdditionalDataVisible;
        public bool CategoriesVisible => _CategoriesVisible;
        public ListParams()
        {
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
            _AdditionalDataVisible = false;
            _DocumentsVisible = false;
            _CategoriesVisible = false;
        }

        public void MapValues(Params parameters)
        {
            // A null argument throws before any field changes.
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            // A null mode resets to Editable rather than keeping an earlier mapped mode.
            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;

            // Without a visibility list, the three flags keep whatever they held before, either
            // the constructor's false or an earlier mapping.
            if (parameters.InfoVisibilitySettings != null)
            {
                // A repeated key makes ToDictionary throw, and each value must be convertible by
                // Convert.ToBoolean or the call throws.
                var infoVisiLists = Params.FromParametersList(parameters.InfoVisibilitySettings)
                                                .ToDictionary(kvp => kvp.Key, kvp => System.Convert.ToBoolean(kvp.Value));

                // Only keys that are present change a flag. For example, a list of Documents=true
                // and Categories=false sets those two and leaves AdditionalDataVisible as it was.
                if (infoVisiLists.ContainsKey("Documents"))
                {
                    _DocumentsVisible = infoVisiLists["Documents"];
                }

                if (infoVisiLists.ContainsKey("Infos"))
                {
                    _AdditionalDataVisible = infoVisiLists["Infos"];
                }

                if (infoVisiLists.ContainsKey("Categories"))
                {
                    _CategoriesVisible = infoVisiLists["Categories"];
                }
            }
        }
    }
}
