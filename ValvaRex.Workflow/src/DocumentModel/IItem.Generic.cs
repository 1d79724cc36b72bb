using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Interfaccia che definisce l'item tipizzato.
    /// </summary>
    /// <typeparam name="TValue">Tipo che dovrà estendere IItemValue.</typeparam>
    internal interface IItem<TValue> : IItem where TValue : IItemValue
    {
        /// <summary>
        /// Proprietà che espone il valore dell'item.
        /// </summary>
        TValue Value { get; }

        /// <summary>
        /// Metodo utilizzato per effettuate il set e la notifica della proprietà Value di questo item.
        /// La notifica di cambio di valore viene inviata solo se il valore è effettivamente cambiato.
        /// </summary>
        Task SetValue(TValue value);
    }
}
