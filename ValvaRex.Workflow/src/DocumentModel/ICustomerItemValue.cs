/*
 * Item value wrapping a registry customer value, comparable for equality with customer item and
 * customer agenda values.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    internal interface ICustomerItemValue
        : IItemValue
        , System.IEquatable<ICustomerItemValue>
        , System.IEquatable<ICustomerAgendaItemValue>
    {
        IRegistryCustomerValue RegistryCustomerValue { get; }
    }
}
