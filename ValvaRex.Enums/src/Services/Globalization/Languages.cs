using System.ComponentModel.DataAnnotations;
using ValvaRex.Enums.Utils;
namespace ValvaRex.Enums.Services.Globalization
{
    /// <summary>
    /// Numbering starts at 1, so a default 0 matches no language. The ValvaRexValue codes are
    /// culture names such as "it-IT".
    /// </summary>
    public enum Languages
    {
        [ValvaRexValue("it-IT")] [Display(Description = "Italian")] it_IT = 1,
        [ValvaRexValue("en-GB")] [Display(Description = "English (United Kingdom)")] en_GB = 2,
        [ValvaRexValue("de-DE")] [Display(Description = "Deutsch")] de_DE = 3,
        [ValvaRexValue("fr-FR")] [Display(Description = "Français")] fr_FR = 4,
        [ValvaRexValue("es-ES")] [Display(Description = "Español")] es_ES = 5,
        [ValvaRexValue("pt-PT")] [Display(Description = "Português")] pt_PT = 6,
    }
}
