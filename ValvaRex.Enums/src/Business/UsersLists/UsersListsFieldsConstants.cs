/*
 * Field names for a user list: three slots each of text, numeric, integer, bit and date, plus an
 * enabled flag. The slot names match the properties of SharedPrimitiveUserListValue, but IsEnabled
 * maps to the string IS_ENABLED, which differs from that type's Enabled property.
 */
namespace ValvaRex.Enums.Business.UsersLists
{
    /// <summary>
    /// Nomes dos campos que podem estar presentes numa lista de utilizadores.
    /// </summary>
    [EnumGenerate]
    public class UsersListsFieldsConstants
    {
        public const string Text1 = @"Text1";
        public const string Text2 = @"Text2";
        public const string Text3 = @"Text3";
        public const string Numeric1 = @"Numeric1";
        public const string Numeric2 = @"Numeric2";
        public const string Numeric3 = @"Numeric3";
        public const string Integer1 = @"Integer1";
        public const string Integer2 = @"Integer2";
        public const string Integer3 = @"Integer3";
        public const string Bit1 = @"Bit1";
        public const string Bit2 = @"Bit2";
        public const string Bit3 = @"Bit3";
        public const string Date1 = @"Date1";
        public const string Date2 = @"Date2";
        public const string Date3 = @"Date3";
        public const string IsEnabled = @"IS_ENABLED";
    }
}
