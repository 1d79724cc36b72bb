/*
 * Groups a named profile's workflow, menu and application-feature rules.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Model.PaymentProfile
{
    public class PaymentProfileRules
    {
        /// <summary>
        /// Validation requires a non-empty name of at most 128 characters.
        /// </summary>
        [StringLength(128), Required]
        public string Name { get; set; }

        public List<WorkflowRule> WorkflowRules { get; set; }
        public List<MenuRule> MenuRules { get; set; }
        public List<ApplicationFeature> ApplicationFeatures { get; set; }

    }
}
