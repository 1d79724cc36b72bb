/*
 * Entity codes "C" and "CN", the same strings CustomerTypesConstants uses for customer and center.
 */
using ValvaRex.Enums.Utils;
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Model
{
    [JavascriptExport]
    [EnumGenerate]
    public class TEntityConstants
    {
        public const string C = "C";
        public const string CN = "CN";
    }

}
