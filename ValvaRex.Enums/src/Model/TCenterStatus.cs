/*
 * Neutral is 0 and the default; Activable, Enable and Disable follow as 1 to 3.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    public enum TCenterStatus
    {
        Neutral,
        Activable,
        Enable,
        Disable,
    }
}
