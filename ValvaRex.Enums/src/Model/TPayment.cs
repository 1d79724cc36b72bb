/*
 * CC starts at 1, so SEPA is 2, BANK is 3, and 0 is no member.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    public enum TPayment
    {
        CC = 1,
        SEPA,
        BANK
    }
}
