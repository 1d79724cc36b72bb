/*
 * Role codes kept as short stored strings that differ from their member names. Most carry a
 * Display Description whose text is wrapped in [lang] and [/lang] markers. Comparisons against
 * stored roles must use these values.
 */
using System.ComponentModel.DataAnnotations;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Services.Authentication
{
    [JavascriptExport]
    [EnumGenerate]
    public class TRolesConstants
    {
        /// <summary>
        /// The name and the code do not line up: Administrator is "WEBAD", while "ADMIN" belongs to
        /// Supervisor. Match on the value, never on the name.
        /// </summary>
        [Display(Description = "[lang]Administrator[/lang]")]
        public const string Administrator = "WEBAD";
        [Display(Description = "[lang]Supervisor[/lang]")]
        public const string Supervisor = "ADMIN";
        [Display(Description = "[lang]Designer[/lang]")]
        public const string Designer = "DESIG";
        [Display(Description = "[lang]Internal Standard User[/lang]")]
        public const string Internal_Standard_User = "INT";
        [Display(Description = "[lang]External Standard User[/lang]")]
        public const string External_Standard_User = "EXT";
        /// <summary>
        /// SYSAD and WPAY carry no Display attribute, so reading a Description for them yields
        /// nothing.
        /// </summary>
        public const string SYSAD = "SYSAD";
        public const string WPAY = "WPAY";
        [Display(Description = "[lang]System Integrator[/lang]")]
        public const string System_Integrator = "SYSIN";
        [Display(Description = "[lang]Manager[/lang]")]
        public const string Manager = "MNGR";
        [Display(Description = "[lang]Back Office User[/lang]")]
        public const string Back_Office_User = "BCKOF";
        [Display(Description = "[lang]Report Role[/lang]")]
        public const string Report_Role = "REPRT";
        [Display(Description = "[lang]View Role[/lang]")]
        public const string View_Role = "VIEW";
        [Display(Description = "[lang]Analitycs Role[/lang]")]
        public const string Analitycs_Role = "ANALI";
        [Display(Description = "[lang]Back Office Supervisor[/lang]")]
        public const string BackOffice_Supervisor = "BKOFS";
        [Display(Description = "[lang]Internal Power User[/lang]")]
        public const string Internal_Power_User = "IPU";
    }
}
