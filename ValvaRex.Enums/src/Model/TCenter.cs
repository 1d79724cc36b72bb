/*
 * Declares two members, BR and SP, with underlying values 0 and 1.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    public enum TCenter
    {
        BR,
        SP
    }
}
