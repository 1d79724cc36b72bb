/*
 * EUR starts at 1, so USD, CHF and GBP are 2 to 4, and 0 names no member.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    public enum TCurrency
    {
        EUR = 1,
        USD,
        CHF,
        GBP
    }
}
