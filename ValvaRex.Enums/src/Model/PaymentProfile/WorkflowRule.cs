/*
 * Sets, for one component type, whether it is enabled, whether it is checked at runtime, an
 * optional limit and per-feature flags.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Model.PaymentProfile
{
    public class WorkflowRule
    {
        public ComponentType Component { get; set; }

        [StringLength(1), Required]
        public bool Enabled { get; set; }

        [StringLength(1), Required]
        public bool CheckAtRuntime { get; set; }

        public int? Limit { get; set; }

        public List<ComponentFeature> ComponentFeatures { get; set; }
    }
}
