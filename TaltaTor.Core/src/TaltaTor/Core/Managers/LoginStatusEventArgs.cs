/*
 * Event arguments that report which phase of login or synchronization is being signalled. The
 * constructor derives Message from the status through InitializeMessage, while IsFirstLogin is
 * left for the raiser to set afterwards.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;
using System;
using ValvaRex.Enums.Services.DeepLink;

namespace TaltaTor.Core.Managers
{
    public class LoginStatusEventArgs : EventArgs
    {
        /// <summary>
        /// The values are numbered explicitly, so the numbers stay fixed even if members are
        /// reordered.
        /// </summary>
        public enum Status
        {
            PreLogin = 0,
            SyncStatusChange = 1,
            PostLogin = 2,
            LoginFinished = 3,
            Synchronization = 4,
            Initialization = 5,
        }

        /// <summary>
        /// The message is computed here, so Message matches the status given at construction unless
        /// it is set again later.
        /// </summary>
        public LoginStatusEventArgs(Status status)
        {
            this.status = status;
            Message = InitializeMessage(status);
        }
        public string Message { get; set; }
        public Status status { get; set; }

        public bool IsFirstLogin { get; set; }

        /// <summary>
        /// Each defined status maps to a fixed literal. Any other value cast into Status reaches
        /// the default case and throws NotImplementedException, which makes the constructor fail.
        /// </summary>
        string InitializeMessage(Status status)
        {
            switch (status)
            {
                case Status.PreLogin:
                {
                    return "";
                }
                case Status.SyncStatusChange:
                {
                    return "";
                }
                case Status.PostLogin:
                {
                    return "";
                }
                case Status.LoginFinished:
                {
                    return "";
                }
                case Status.Synchronization:
                {
                    return "";
                }
                case Status.Initialization:
                {
                    return "";
                }
                default:
                {
                    throw new NotImplementedException("Login status not implemented");
                }
            }
        }
    }
}
