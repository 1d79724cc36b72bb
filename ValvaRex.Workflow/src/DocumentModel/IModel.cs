using System;
using System.Collections.Generic;
using ValvaRex.Workflow.Describers;
using ValvaRex.Enums.Business.UsersLists;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Modello a situazione corrente del workflow, complessivo di tutti gli step.
    /// </summary>
    internal interface IModel
    {
        #region Metodi e proprietà pubblici e virtuali

        /// <summary>
        /// Definizione dell'intero modello.
        /// </summary>
        IModelDescriber ModelDescriber { get; }

        /// <summary>
        /// Proprietà di stato che definisce l'inizio della sessione di lavoro.
        /// </summary>
        DateTime BeginDate { get; }

        /// <summary>
        /// Proprietà che evidenza se è stata avviata da un'agenda.
        /// </summary>
        bool CreatedFromAgenda { get; }

        /// <summary>
        /// Identificativo dell'istanza.
        /// </summary>
        Guid UiInstance { get; }

        /// <summary>
        /// Steps di primo livello del modello.
        /// </summary>
        IFirstLevelSteps Steps { get; }

        #endregion Metodi e proprietà pubblici e virtuali

        /// <summary>
        /// Questo metodo permette di recuperare l'ultimo UserListValuesContainer di un UserList nel main stream.
        /// </summary>
        IUserListValuesContainer GetLastUserListValuesContainer(string userListCode, string userListValueCode, IStepBaseDescriber[] orderedStepsDecribers);

        /// <summary>
        /// Metodo per l'individuazione se la riga per la UserList e per la UserListValue è già presente in una ripetizione utilizzando le action indicate come filtro.
        /// </summary>
        bool IsUserListAlreadyPresentInRepetition(string userListCode, string userListValueCode, IRepeaterStepDescriber stepDescriber, int index, params InstanceUsersListChangeAction[] actions);

        /// <summary>
        /// Metodo per l'individuazione se la riga per la UserList e per la UserListValue è già presente in una ripetizione.
        /// </summary>
        bool IsUserListAlreadyPresentInRepetition(string userListCode, string userListValueCode, IRepeaterStepDescriber stepDescriber, int index);

        /// <summary>
        /// Metodo per l'individuazione se l'item associato ad un serialnumber quickscanned
        /// è già presente in una ripetizione.
        /// </summary>
        bool IsQuickScannedSerialNumberAlreadyPresentInRepetition(IRepeaterStepDescriber stepDescriber, ISerialNumberItem serialNumberItem, int index);

        /// <summary>
        /// Questo metodo permette di recuperare gli UserListValuesContainers di tutti gli step.
        /// </summary>
        IDictionary<Tuple<long, int>, IUserListValuesContainers> GetAllStepsUserListValuesContainers();

        /// <summary>
        /// Items of a single plain step.
        /// </summary>
        IItems GetStepItems(IStepDescriber step);

        /// <summary>
        /// Items of every repetition of a repeater step, all in one collection.
        /// </summary>
        IItems GetStepItems(IRepeaterStepDescriber step);

        /// <summary>
        /// Items of one repetition only, chosen by its index. An index not in use is a separate
        /// case from a step with no items.
        /// </summary>
        IItems GetStepItems(IRepeaterStepDescriber step, int index);

        /// <summary>
        /// Questo metodo permette di leggere la collection con tutti gli items degli step passati per parametro.
        /// </summary>
        IItems GetStepsItems(IEnumerable<IStepBaseDescriber> steps);

        /// <summary>
        /// Questo metodo permette di leggere la collection con tutti gli items degli step passati per parametro, già ordinata
        /// per gli item di tipo repeater variable in modo dal creare un ordine a lista che deve essere usato in fase di valutazione
        /// delle formule di tutti i tipi di variabili, esclusa quella vuota e computed.
        ///
        /// Questo metodo è il primario utilizzato per il valutatore di formule.
        /// </summary>
        IItems GetStepsItemsForFormulaEvaluation(IEnumerable<IStepBaseDescriber> steps);

        /// <summary>
        /// Questo metodo effettua una copia profonda per ottenere un diverso riferimento in memoria dell'oggetto.
        /// </summary>
        IModel Clone();
    }
}
