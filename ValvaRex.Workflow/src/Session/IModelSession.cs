using System;
using System.Collections.Generic;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;

namespace ValvaRex.Workflow.Session
{
    /// <summary>
    /// Interfaccia per la creazione di una sessione in ram del model.
    /// </summary>
    internal interface IModelSession
    {
        /// <summary>
        /// Definizione univoca del model corrente.
        /// </summary>
        IModelDescriber ModelDescriber { get; }

        /// <summary>
        /// Identificativo dell'instance a cui il model fa riferimento.
        /// </summary>
        Guid UiInstance { get; }

        /// <summary>
        /// Flag descrittiva dello stato di transazione.
        /// </summary>
        bool TransactionOpen { get; }

        /// <summary>
        /// Count delle transazioni in memoria.
        /// </summary>
        int TransactionsCount { get; }

        /// <summary>
        /// Metodo per l'aggiunta o l'aggiornamento di uno step di primo livello nel model in stato di update.
        /// </summary>
        void AddOrUpdate(IStep step);

        /// <summary>
        /// Metodo per l'aggiunta o l'aggiornamento di uno step di tipo SummaryStep nel model in stato di update.
        /// </summary>
        void AddOrUpdate(ISummaryStep step);

        /// <summary>
        /// Metodo per l'aggiornamento di uno step di tipo RepeatedStep nel model in stato di update.
        /// </summary>
        void AddOrUpdate(IRepeatedStep step, IEnumerable<IVariableDescriber> variableDescribers);

        /// <summary>
        /// Metodo per la rimozione dello step nel model in stato di update.
        /// </summary>
        void Remove(IStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per la rimozione dello step nel model in stato di update.
        /// </summary>
        void Remove(IRepeaterStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per la rimozione dello step nel model in stato di update.
        /// </summary>
        void Remove(IRepeaterStepDescriber stepDescriber, int index, IEnumerable<IVariableDescriber> variableDescribers);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se la transazione corrente contiene lo step.
        /// </summary>
        bool ActiveTransactionContainsStep(IStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se la transazione corrente contiene lo step.
        /// </summary>
        bool ActiveTransactionContainsStep(IRepeaterStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se la transazione corrente contiene lo step.
        /// </summary>
        bool ActiveTransactionContainsStep(IRepeaterStepDescriber stepDescriber, int index);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se la transazione precedente contiene lo step.
        /// </summary>
        bool PreviousTransactionContainsStep(IStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se la transazione precedente contiene lo step.
        /// </summary>
        bool PreviousTransactionContainsStep(IRepeaterStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se la transazione precedente contiene lo step.
        /// </summary>
        bool PreviousTransactionContainsStep(IRepeaterStepDescriber stepDescriber, int index);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se il base model contiene lo step.
        /// </summary>
        bool BaseModelContainsStep(IStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se il base model contiene lo step.
        /// </summary>
        bool BaseModelContainsStep(IRepeaterStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per l'individuazione dell'esistenza se il base model contiene lo step.
        /// </summary>
        bool BaseModelContainsStep(IRepeaterStepDescriber stepDescriber, int index);

        /// <summary>
        /// Metodo per il recupero dello step dalla transazione corrente tramite describer.
        /// </summary>
        IStep GetActiveTransactionStep(IStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per il recupero dello step dalla transazione corrente tramite describer.
        /// </summary>
        ISummaryStep GetActiveTransactionStep(IRepeaterStepDescriber stepDescriber);

        /// <summary>
        /// Metodo per il recupero dello step dalla transazione corrente tramite describer.
        /// </summary>
        IRepeatedStep GetActiveTransactionStep(IRepeaterStepDescriber stepDescriber, int index);

        /// <summary>
        /// Metodo per il recupero del model dalla transazione corrente.
        /// </summary>
        IModel GetActiveTransactionModel();

        /// <summary>
        /// Metodo per il recupero del model base.
        /// </summary>
        IModel GetBaseModel();

        /// <summary>
        /// Metodo per l'inizio di una nuova transazione.
        /// </summary>
        void BeginTransaction();

        /// <summary>
        /// Metodo per il rollback della transazione.
        /// </summary>
        void RollbackTransaction();

        /// <summary>
        /// Metodo per il commit della transazione.
        /// </summary>
        void CommitTransaction();

        /// <summary>
        /// Metodo per il recupero del numero di immagini nella transazione attiva.
        /// </summary>
        int GetActiveTransactionNumberOfPhotos();

        /// <summary>
        /// Metodo per il recupero del numero di firme nella transazione attiva.
        /// </summary>
        int GetActiveTransactionNumberOfSignatures();

        /// <summary>
        /// Metodo per il recupero del numero di gps nella transazione attiva.
        /// </summary>
        int GetActiveTransactionNumberOfGPS();

        /// <summary>
        /// Metodo per il recupero del numero di userlist searchers nella transazione attiva.
        /// </summary>
        int GetActiveTransactionNumberOfUserListSearchers();
    }
}
