using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Enums.Business.UsersLists;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Questa interfaccia descrive la nuova interfaccia della collection di steps
    /// che condividono lo stesso estremo.
    /// </summary>
    internal interface IRepeatedSteps : ISteps<IRepeatedStep>
    {
        /// <summary>
        /// Questo metodo restituisce la collezione di items piatta.
        /// </summary>
        IItems GetItems();

        /// <summary>
        /// Questo metodo retituisce il container utilizzato da removeuserlist
        /// </summary>
        IUserListValuesContainer GetUserListValuesContainer(string userListCode, string userListValueCode);

        /// <summary>
        /// Interfaccia che restituisce la lista degli indici disponibili.
        /// </summary>
        IEnumerable<int> AvailableIndexes { get; }

        /// <summary>
        /// Questo metodo avvia la quick action sulla collection.
        /// </summary>
        void ForEach(Action<IRepeatedStep> action);

        /// <summary>
        /// Questo metodo avvia la quick action in modalità asincrona sulla collection.
        /// </summary>
        Task ForEachAsync(Func<IRepeatedStep, Task> action);
    }
}
