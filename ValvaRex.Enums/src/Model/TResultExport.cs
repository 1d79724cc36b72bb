/*
 * JSON starts at 1, so XMLSTRING is 2, DATASET is 3, and 0 is no member.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    public enum TResultExport
    {
        JSON = 1,
        XMLSTRING,
        DATASET
    }
}
