/*
 * Neutral has value 0 and is therefore the type's default value.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    public enum TCenterPaymentStatus
    {
        Neutral,
        Free,
        Payable,
    }
}
