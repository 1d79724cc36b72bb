/*
 * Neutral is 0, so it is the default value of an unset field.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    public enum TCenterManagement
    {
        Neutral,
        Itself,
        BackOffice,
    }
}
