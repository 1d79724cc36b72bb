/*
 * Calls a web API at BaseUrl. Login sends credentials of any type T and Logout ends the session,
 * each returning success as a bool. GetResponse sends a request to a relative URI with an HTTP
 * method, accept and content types, an optional body stream and extra headers.
 * AuthenticationToken, LoginUrl and LogoutUrl are read-only.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using ValvaRex.Enums.WebApi;

namespace ValvaRex.Core.WebApiClient
{
    public interface IWebApiClient
    {
        string BaseUrl { get; }

        string AuthenticationToken { get; }

        string LoginUrl { get; }

        string LogoutUrl { get; }

        bool Login<T>(T auth, WebApiContentTypes accepts, WebApiContentTypes contentType);

        bool Logout(WebApiContentTypes accepts, WebApiContentTypes contentType);

        ITDoxWebApiResponse GetResponse(string resourceRelativeUri, HttpMethod method, WebApiContentTypes accepts, WebApiContentTypes contentType, params KeyValuePair<string, string>[] additionalHeaders);

        ITDoxWebApiResponse GetResponse(string resourceRelativeUri, HttpMethod method, WebApiContentTypes accepts, WebApiContentTypes contentType, Stream content, params KeyValuePair<string, string>[] additionalHeaders);
    }
}
