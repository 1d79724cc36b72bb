/*
 * Reads an enum member's DisplayAttribute Description through EnumUtils.GetAttribute, giving null
 * when the member has no such attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Utils
{
    public static class DescriptionAttributeExtensions
    {
        public static string GetDescriptionAttribute<TEnum>(this TEnum value)
        where TEnum : struct
        {
            return value.GetAttribute<TEnum, DisplayAttribute>(result => result.Description);
        }

    }
}
