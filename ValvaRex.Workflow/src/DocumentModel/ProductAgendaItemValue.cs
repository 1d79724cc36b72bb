using System;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Product value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class ProductAgendaItemValue : ProductItemValue, IProductAgendaItemValue
    {
        public ProductAgendaItemValue() : base()
        {
        }

        public ProductAgendaItemValue(IRegistryProductValue registryProductValue) : base(registryProductValue)
        {
        }

        public ProductAgendaItemValue(IProductValue productValue) : base(productValue)
        {
        }

        public ProductAgendaItemValue(IRegistryProductValue registryProductValue, IProductValue productValue) : base(registryProductValue, productValue)
        {
        }

        /// <summary>
        /// The value never changes after construction, so a member-wise copy is a full copy that
        /// keeps the agenda type.
        /// </summary>
        public override IItemValue Clone()
        {
            return (IItemValue)MemberwiseClone();
        }
    }
}
