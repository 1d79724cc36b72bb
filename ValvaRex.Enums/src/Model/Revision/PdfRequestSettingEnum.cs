/*
 * Three PDF request settings, valued 0–2; each Display description repeats its member name.
 */
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Model.Revision
{
    public enum PdfRequestSettingEnum
    {
        [Display(Description = "Never")]
        Never,

        [Display(Description = "Always")]
        Always,

        [Display(Description = "OnRequest")]
        OnRequest
    }
}
