/*
 * One-member enum, READY with the integer 0, carrying no serialization attributes.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    public enum ModelRevisionEnum
    {
        READY,
    }
}
