/*
 * OK is 0, the default value, and KO is 1.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    public enum TStatusResultExport
    {
        OK,
        KO
    }
}
