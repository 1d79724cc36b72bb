/*
 * DRAFT starts at 1, so ABORTED is 7 and 0 is no member. Each ValvaRexValue string repeats the
 * member name.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    public enum TEventStatus
    {
        [ValvaRexValue("DRAFT")]
		DRAFT = 1,
        [ValvaRexValue("CONFIRMED")]
		CONFIRMED,
        [ValvaRexValue("STARTED")]
		STARTED,
        [ValvaRexValue("DONE")]
		DONE,
        [ValvaRexValue("HOLIDAY")]
		HOLIDAY,
        [ValvaRexValue("INVALID")]
		INVALID,
        [ValvaRexValue("ABORTED")]
		ABORTED
    }
}
