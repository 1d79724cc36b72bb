/*
 * Product item value pairing a registry product value with a product value, equatable with agenda
 * product values.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IProductItemValue : IItemValue, IEquatable<IProductItemValue>, IEquatable<IProductAgendaItemValue>
    {
        IRegistryProductValue RegistryProductValue { get; }

        IProductValue ProductValue { get; }
    }
}
