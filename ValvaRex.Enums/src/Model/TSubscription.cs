/*
 * BASE is 0 and thus the default; FULL is 1.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    public enum TSubscription
    {
        BASE,
        FULL
    }
}
