/*
 * Each member's ValvaRexValue string is its own name wrapped in curly braces, such as {OWNER}.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    public enum TDisclaimerBookmark
    {
        [ValvaRexValue("{COMPANY}")]
        COMPANY,
        [ValvaRexValue("{OWNER}")]
        OWNER
    }
}
