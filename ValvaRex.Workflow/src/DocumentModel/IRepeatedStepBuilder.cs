using System.Collections.Generic;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Questo builder serve durante il rebuild del model per la creazione di tutti gli steps di secondo livello.
    /// </summary>
    internal interface IRepeatedStepBuilder
    {
        /// <summary>
        /// Metodo per la creazione del repeated step di default.
        /// </summary>
        IRepeatedStep Create(int index);

        /// <summary>
        /// Metodo per la creazione del repeated step su un indice specifico
        /// e su tutta la lista di items.
        /// </summary>
        IRepeatedStep Create(IEnumerable<IItem> items);

        /// <summary>
        /// Metodo di build di un singolo repeated step, a partire dagli InstanceVariable contenuti nel DTO.
        /// </summary>
        IRepeatedStep Create(IEnumerable<IInstanceVariable> instanceVariables);

        /// <summary>
        /// Metodo di build di un singolo repeated step, a partire dagli InstanceVariable contenuti nel DTO.
        /// </summary>
        IRepeatedStep Create(IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IInstanceUserListChange> instanceUserListChanges, IEnumerable<IUserListField> usersListsFields);
    }
}
