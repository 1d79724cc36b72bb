/*
 * Has a single member, PRICY, whose underlying value 0 is also the default.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    public enum TDisclaimer
    {
        PRICY
    }
}
