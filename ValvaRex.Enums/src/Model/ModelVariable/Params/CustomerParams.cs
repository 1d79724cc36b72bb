/*
 * Holds the display settings of a customer variable: its GUI mode, whether it enables recomputing,
 * and four visibility flags for documents, infos, categories and details. The constructor sets
 * editable mode with all flags off. MapValues then overwrites these from a Params object and reads
 * the visibility flags by fixed key names from a key/value list.
 */
using System.Linq;
using Conditions;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class CustomerParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;
        private bool _DocumentsVisible;
        private bool _AdditionalDataVisible;
        private bool _CategoriesVisible;
        private bool _DetailsVisible;

        public GuiModeValues GuiMode => _GuiMode;
        public bool IsRecomputingEnabler => _IsRecomputingEnabler;
        public bool DocumentsVisible => _DocumentsVisible;
        public bool AdditionalDataVisible => _AdditionalDataVisible;
        public bool CategoriesVisible => _CategoriesVisible;
        public bool DetailsVisible => _DetailsVisible;
        public CustomerParams()
        {
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
            _AdditionalDataVisible = false;
            _DocumentsVisible = false;
            _CategoriesVisible = false;
            _DetailsVisible = false;
        }

        public void MapValues(Params parameters)
        {
            // A null argument throws here, before any field is touched.
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            // A null mode resets to Editable, even if an earlier call set another mode.
            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;

            // With no visibility list, all four flags keep their current values instead of going
            // back to false.
            if (parameters.InfoVisibilitySettings != null)
            {
                // The list becomes a dictionary of booleans. A repeated key makes ToDictionary
                // throw, and so does a value Convert.ToBoolean cannot handle.
                var infoVisiLists = Params.FromParametersList(parameters.InfoVisibilitySettings)
                                                .ToDictionary(kvp => kvp.Key, kvp => System.Convert.ToBoolean(kvp.Value));

                if (infoVisiLists.ContainsKey("Documents"))
                {
                    _DocumentsVisible = infoVisiLists["Documents"];
                }

                if (infoVisiLists.ContainsKey("Infos"))
                {
                    _AdditionalDataVisible = infoVisiLists["Infos"];
                }

                // Each key is checked on its own, so a list holding only Categories=true turns on
                // just that flag and leaves Documents, Infos and Details untouched.
                if (infoVisiLists.ContainsKey("Categories"))
                {
                    _CategoriesVisible = infoVisiLists["Categories"];
                }

                if (infoVisiLists.ContainsKey("Details"))
                {
                    _DetailsVisible = infoVisiLists["Details"];
                }
            }
        }
    }
}
