using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Questo builder serve durante il rebuild del model per la creazione di tutti gli steps di primo livello.
    /// </summary>
    internal interface IFirstLevelStepBuilder
    {
        /// <summary>
        /// Questo metodo restituisce un nuovo FirstLevelStep utilizzato come default nel caso di creazione di una nuova instance.
        /// </summary>
        Task<IFirstLevelStep> CreateAsync();

        /// <summary>
        /// Questo metodo restituisce un nuovo FirstLevelStep utilizzato come default nel caso di creazione di una nuova instance.
        /// </summary>
        Task<IFirstLevelStep> CreateAsync(IEnumerable<IAgendaItem> agendaItems);

        /// <summary>
        /// Questo metodo restituisce un nuovo FirstLevelStep utilizzato come default nel caso di creazione di una nuova instance.
        /// </summary>
        Task<IFirstLevelStep> CreateAsync(IEnumerable<IItem> items);

        /// <summary>
        /// Questo metodo restituisce un nuovo FirstLevelStep utilizzato come default nel caso di creazione di una nuova instance.
        /// </summary>
        Task<IFirstLevelStep> CreateAsync(IEnumerable<IItem> items, IEnumerable<IAgendaItem> agendaItems);

        /// <summary>
        /// Questo metodo restituisce un nuovo FirstLevelStep utilizzato come default nel caso di creazione di una nuova instance.
        /// </summary>
        Task<IFirstLevelStep> CreateAsync(IInstanceStep instanceStep, IEnumerable<IInstanceVariable> instanceVariables);

        /// <summary>
        /// Questo metodo restituisce un nuovo FirstLevelStep utilizzato come default nel caso di creazione di una nuova instance.
        /// </summary>
        Task<IFirstLevelStep> CreateAsync(IInstanceStep instanceStep, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IInstanceUserListChange> instanceUserListChanges, IEnumerable<IUserListField> usersListsFields);

        /// <summary>
        /// Questo metodo restituisce un nuovo FirstLevelStep utilizzato come default nel caso di creazione di una nuova instance.
        /// </summary>
        Task<IFirstLevelStep> CreateAsync(IInstanceStep instanceStep, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IEventObject> eventObjects);

        /// <summary>
        /// Questo metodo restituisce un nuovo FirstLevelStep utilizzato come default nel caso di creazione di una nuova instance.
        /// </summary>
        Task<IFirstLevelStep> CreateAsync(IInstanceStep instanceStep, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IEventObject> eventObjects, IEnumerable<IInstanceUserListChange> instanceUserListChanges, IEnumerable<IUserListField> usersListsFields);
    }
}
