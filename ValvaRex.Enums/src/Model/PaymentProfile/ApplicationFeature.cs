/*
 * Pairs one ApplicationFeatures value with a flag saying whether that feature is enabled.
 */
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Model.PaymentProfile
{
    public class ApplicationFeature
    {
        public ApplicationFeatures Feature { get; set; }

        [StringLength(1), Required]
        public bool Enabled { get; set; }
    }
}
