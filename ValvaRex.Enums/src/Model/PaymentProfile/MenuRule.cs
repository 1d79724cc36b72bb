/*
 * Pairs one MenuType value with a flag saying whether that menu is enabled.
 */
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Model.PaymentProfile
{
    public class MenuRule
    {
        public MenuType Menu { get; set; }

        [StringLength(1), Required]
        public bool Enabled { get; set; }
    }
}
