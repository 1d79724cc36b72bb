using System;

namespace ValvaRex.Core.Interfaces.Multiscan
{
    /// <summary>
    /// Multiscan lookup, permission check and execution, keyed by the UI instance Guid.
    /// </summary>
    public interface IMultiscanManager
    {
        /// <summary>
        /// Ottiene l'UiRunInstance del multiscan avviato più di recente per una certa versione di modello
        /// </summary>
        Guid GetUiLastInstance(long idModelRevision);

        /// <summary>
        /// Controlla se l'ui instance del multiscan può essere eseguita. Se non può viene lanciata una Exception ValvaRexException
        /// </summary>
        void CheckCanExecute(Guid uiInstance);

        /// <summary>
        /// Esegue il multiscan.
        /// </summary>
        void Execute(Guid uiInstance);
    }
}
