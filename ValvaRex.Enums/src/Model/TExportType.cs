/*
 * MANUAL is 0, so it is the default; AUTOMATIC is 1.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    public enum TExportType
    {
        MANUAL,
        AUTOMATIC
    }
}
