using System;

namespace TaltaTor.Core.Sync
{
    /// <summary>
    /// Class that holds all of the synchronizer delegates
    /// </summary>
    public class SynchronizerDelegates
    {
        /// <summary>
        /// On Finish Event Handler
        /// </summary>
        public delegate void OnFinishHandler();

        /// <summary>
        /// On Start Event Handler
        /// </summary>
        public delegate void OnStartHandler();

        /// <summary>
        /// On Request Password Event Handler
        /// </summary>
        public delegate void RequestPasswordEventHandler();

        /// <summary>
        /// On Status Changed Event Handler
        /// </summary>
        public delegate void StatusChangedEventHandler();

        /// <summary>
        /// On Wrong Version Message Received Event Handler
        /// </summary>
        public delegate void WrongVersionMessageReceivedEventHandler();
    }
}
