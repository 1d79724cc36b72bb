/*
 * Wraps a network failure status in an exception whose message is a translated, user-facing text
 * chosen by that status.
 */
using TaltaTor.Core.Base;
using System;
using System.Net;

namespace ValvaRex.Core.Android.WebApiClient
{
    public class WebApiException : Exception
    {
        private WebExceptionStatus _Status;

        public WebExceptionStatus WebStatus { get { return _Status; } }

        public override string Message
        {
            get
            {
                // ConnectFailure and ConnectionClosed share the no-connection text, Timeout gets
                // its own, and every other status, UnknownError included, falls to the generic
                // text; the translation goes through App.Instance on each read of Message.
                switch (_Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.ConnectionClosed:
                        return App.Instance.Lang.GetTranslation("No internet connection available or connection lost. Please connect to internet and try again.");
                    case WebExceptionStatus.Timeout:
                        return App.Instance.Lang.GetTranslation("Cannot complete the operation due to connection timeout. It is possible that internet connection is too weak. Please try again when a stable internet connection is available.");
                    default:
                        return App.Instance.Lang.GetTranslation("There was a problem trying to perform the requested action. Please try again after checking your internet connection.");                        
                }
            }
        }

        public WebApiException(WebExceptionStatus status)
        {
            _Status = status;
        }
    }
}
