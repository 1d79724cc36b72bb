using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Servizio che permette di costruire un Model nuovo, a partire dal'instance user
    /// </summary>
    internal interface IModelBuilder
    {
        /// <summary>
        /// Metodo deputato alla creazione del model, per generare l'istanza semi-persistente.
        /// </summary>
        /// <param name="uiInstance">Identificativo da assegnare all'instance.</param>
        Task<IModel> CreateNewModelAsync(Guid uiInstance);

        /// <summary>
        /// Metodo che decodifica dal db un'istanza, effettuando un rebuild del model.
        /// </summary>
        /// <param name="instance">Istanza da decodificare.</param>
        /// <param name="instanceSteps">Step da decodificare.</param>
        /// <param name="instanceVariables">Variabili da decodificare.</param>
        Task<IModel> CreateEditModelAsync(IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IInstanceVariable> instanceVariables);

        /// <summary>
        /// Metodo che decodifica dal db un'istanza, effettuando un rebuild del model.
        /// </summary>
        /// <param name="instance">Istanza da decodificare.</param>
        /// <param name="instanceSteps">Step da decodificare.</param>
        /// <param name="instanceVariables">Variabili da decodificare.</param>
        /// <param name="eventObjects">EventObjects da decodificare</param>
        Task<IModel> CreateEditModelAsync(IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IEventObject> eventObjects);

        /// <summary>
        /// Metodo che decodifica dal db un'istanza, effettuando un rebuild del model.
        /// </summary>
        Task<IModel> CreateEditModelAsync(IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IInstanceUserListChange> instanceUsersListsChanges, IEnumerable<IUserListField> usersListsFields);

        /// <summary>
        /// Metodo che decodifica dal db un'istanza, effettuando un rebuild del model.
        /// </summary>
        Task<IModel> CreateEditModelAsync(IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IEventObject> eventObjects, IEnumerable<IInstanceUserListChange> instanceUsersListsChanges, IEnumerable<IUserListField> usersListsFields);
    }
}
