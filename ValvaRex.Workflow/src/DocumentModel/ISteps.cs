using System.Collections.Generic;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Interfaccia che descrive la proprietà comune di steps
    /// </summary>
    internal interface ISteps<T>
          where T : IStepBase
    {
        /// <summary>
        /// Recupero di uno step sulla base dell'indice.
        /// </summary>
        T this[long index] { get; }

        /// <summary>
        /// Interfaccia utilizzata per il recupero dell'esistenza o meno di uno step dato il suo indice.
        /// </summary>
        bool ContainsIndex(long index);

        /// <summary>
        /// Metodo per l'aggiunta o la modifica di uno step, dato un nuovo step entrante.
        /// </summary>
        void AddOrUpdate(T step);

        /// <summary>
        /// Metodo per l'aggiunta o la modifica in massa di uno step, dato un CustomCollection di steps entranti.
        /// </summary>
        void AddOrUpdateRange(IEnumerable<T> steps);

        /// <summary>
        /// Metodo per la rimozione di uno step, dato un nuovo step da rimuovere. La ricerca avviene per id.
        /// </summary>
        void Remove(T step);

        /// <summary>
        /// Proprietà che ritorna il numero di elementi degli steps memorizzati nel model del workflow corrente.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Metodo per il clone immutabile dell'istanza corrente.
        /// </summary>
        ISteps<T> Clone();
    }
}
