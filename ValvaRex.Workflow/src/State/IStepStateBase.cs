using System.Threading.Tasks;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Interfaccia di base di uno stato della workflow
    /// </summary>
    public interface IStepStateBase
    {
        /// <summary>
        /// Identificatore dello step
        /// </summary>
        long Id { get;}

        /// <summary>
        /// Passa allo stato successivo
        /// </summary>
        Task<IStepStateBase> Next();

        /// <summary>
        /// Passa allo stato precedente
        /// </summary>
        Task<IStepStateBase> Previous();

        /// <summary>
        /// Eventuale messaggio di sistema
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Counts of items of each kind in this state.
        /// </summary>
        int GetNumberOfPhotos();
        int GetNumberOfSignatures();
        int GetNumberOfGPS();
        /// <summary>
        /// Counts user list searchers, as the three methods above count photos, signatures and GPS
        /// items.
        /// </summary>
        int GetNumberOfUserListSearchers();
    }
}
