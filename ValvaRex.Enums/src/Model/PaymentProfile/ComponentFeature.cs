/*
 * Pairs one ComponentFeatures value with a flag saying whether it is enabled.
 */
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Model.PaymentProfile
{
    public class ComponentFeature
    {
        public ComponentFeatures Feature { get; set; }

        [StringLength(1), Required]
        public bool Enabled { get; set; }
    }
}
