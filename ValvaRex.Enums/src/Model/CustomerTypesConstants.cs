/*
 * Short stored codes for customer kinds: "C" for Customer and "CN" for Center.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [EnumGenerate]
    public class CustomerTypesConstants
    {
        public const string Customer = "C";
        public const string Center = "CN";
    }
}
