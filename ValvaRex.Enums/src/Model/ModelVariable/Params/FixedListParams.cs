/*
 * Holds the GUI mode, the recomputing flag and the ordered item list of a fixed-list variable.
 * MapValues replaces all three from a Params object and builds the items from its free list.
 */
using System.Collections.Generic;
using System.Linq;
using Conditions;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public class FixedListParams : IParams
    {
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;
        private IList<string> _Items;

        public GuiModeValues GuiMode => _GuiMode;
        public bool IsRecomputingEnabler => _IsRecomputingEnabler;        
        /// <summary>
        /// Returns a fresh copy on every access, so callers cannot change the stored list.
        /// </summary>
        public IReadOnlyList<string> Items => _Items.ToList();

        public FixedListParams()
        {
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
            _Items = new List<string>();
        }

        public void MapValues(Params parameters)
        {
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;

            // No free list gives an empty item list, which replaces any items from an earlier
            // call.
            if (parameters.FreeList == null)
            {
                _Items = new List<string>();
            }
            else
            {
                // The keys become the items, ordered by their values. OrderBy is stable, so equal
                // values keep list order: (B,2),(A,1),(C,2) gives A, B, C.
                _Items = Params.FromParametersList(parameters.FreeList)
                                     .OrderBy(kvp => kvp.Value)
                                     .Select(kvp => kvp.Key)
                                     .ToList();
            }
        }
    }
}
