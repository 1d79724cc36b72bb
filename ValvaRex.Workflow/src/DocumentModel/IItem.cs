using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.BaseModel;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Questa interfaccia nasconde la generalizzazione del singolo item.
    /// </summary>
    internal interface IItem : IBaseItem, IAsyncNotifyPropertyChanged
    {
        /// <summary>
        /// Metodo che effettua il clone dell'istanza corrente.
        /// </summary>
        IItem Clone();

        /// <summary>
        /// Questo metodo restituisce il DataContainerItem associato al valore attualmente contenuto nell'item
        /// </summary>
        DataContainerVariable GetDataContainerVariable();
    }
}
