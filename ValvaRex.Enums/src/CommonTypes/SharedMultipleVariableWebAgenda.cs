/*
 * Repeated-row variables of one step, where RowDictionary maps an int row key to a list of cell
 * positions, alongside the model variables and list items those rows use. IdRowMax is a long,
 * while the dictionary keys are int.
 */
using System.Collections.Generic;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedMultipleVariableWebAgenda
    {
        public Dictionary<int, List< SharedVariableWebRepAgenda> > RowDictionary { get; set; }
        public List<SharedModelVariable> ModelvariableList { get; set; }
        public List<SharedListItemAgenda> ListItemAgenda { get; set; }
        public bool IsValid { get; set; }
        public long IdStep { get; set; }
        public long IdRowMax { get; set; }
    }
}
