using System.Collections.Generic;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Interfaccia utilizzata per la creazione di un nuovo item.
    /// </summary>
    internal interface IItemBuilder
    {
        /// <summary>
        /// Metodo per la creazione di un nuovo item di default, vuoto.
        /// </summary>
        IItem Create(int index);

        /// <summary>
        /// Metodo per la costruzione di un nuovo item a partire dagli InstanceVariable del DTO.
        /// </summary>
        IItem Create(IEnumerable<IInstanceVariable> instanceVariables);
    }
}
