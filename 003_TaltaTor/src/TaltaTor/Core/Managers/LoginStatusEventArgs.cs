using AutoMapper;
using CAFNotification;
using CAFNotification.Interfaces;
using SelvadexMP.Services.Transports.Requests;
using SelvadexMP.Services.Transports.Responses;
using Newtonsoft.Json.Linq;
using TaltaTor.Core.Infrastructure;
using TaltaTor.Core.Services;
using TaltaTor.SharedLib.Managers;
using TaltaTor.SharedLib.Model;
using System;
using ValvaRex.Data.CenterDB;
using ValvaRex.Data.CenterDB.Dao;
using ValvaRex.Data.Common;
using ValvaRex.Data.Common.Dao;
using ValvaRex.Data.Common.Infrastructure.Services;
using ValvaRex.Data.Common.Infrastructure.UnitsOfWork;
using ValvaRex.Data.Common.Services;
using ValvaRex.Data.Common.Services.UnitOfWork;
using ValvaRex.Enums.Account;
using ValvaRex.Enums.Services.DeepLink;
using ValvaRex.Product.Foundation.Exceptions;
using ValvaRex.Product.Logging.Tpl;
using ValvaRex.Services.Contracts.DTO;

namespace TaltaTor.Core.Managers
{
    public class LoginStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Values are explicit so their numbers stay stable even if the order of the members
        /// changes.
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

        public LoginStatusEventArgs(Status status)
        {
            this.status = status;
            Message = InitializeMessage(status);
        }
        public string Message { get; set; }
        public Status status { get; set; }

        public bool IsFirstLogin { get; set; }

        /// <summary>
        /// Unknown enum values throw, so the constructor fails for a status cast from an undefined
        /// number.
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
