using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Net;
using System.IO;
using ValvaRex.Enums.WebApi;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using ValvaRex.Core.Android.WebApiClient;

namespace ValvaRex.Core.WebApiClient
{
    /// <summary>
    /// Holds the login state in _AuthenticationToken. A null token means not logged in, and every
    /// request built here adds the token as a header while it is set.
    /// </summary>
    public class WebApiClient : IWebApiClient
    {
        private string _BaseUrl;

        private string _LoginUrl;

        private string _LogoutUrl;

        private string _AuthenticationToken;

        /// <summary>
        /// Gets the current Base Url of the WebApiClient
        /// </summary>
        public string BaseUrl
        {
            get { return _BaseUrl; }
        }

        /// <summary>
        /// Gets the Login URL of the WebApiClient
        /// </summary>
        public string LoginUrl
        {
            get { return _LoginUrl; }
        }

        /// <summary>
        /// Gets the Logout URL of the WebApiClient
        /// </summary>
        public string LogoutUrl
        {
            get { return _LogoutUrl; }
        }

        /// <summary>
        /// The token given by logging.
        /// It is also used to indicate if the Client is logged in or not,
        /// return null if not.
        /// </summary>
        public string AuthenticationToken
        {
            get { return _AuthenticationToken; }
        }

        /// <summary>
        /// Constructor of the web api client
        /// </summary>
        /// <param name="baseUrl">The base URL to the web api service</param>
        public WebApiClient(string baseUrl, string relativeLoginUrl, string relativeLogoutUrl)
        {
            _BaseUrl = baseUrl;
            _LoginUrl = relativeLoginUrl;
            _LogoutUrl = relativeLogoutUrl;
        }

        /// <summary>
        /// Set up the HttpWebReques for communicating with the web api service
        /// </summary>
        /// <param name="resourceRelativeUri">the resource URI of the web api operation relative to the BaseUrl</param>
        /// <param name="method">The Http method used to communicate with the web api service</param>
        /// <param name="accepts">The Content type of response if any.</param>
        /// <param name="contentType">The Content type of the request if any.</param>
        /// <param name="additionalHeaders">Any additional headers to the request</param>
        /// <returns></returns>
        private HttpWebRequest SetRequest(string resourceRelativeUri, HttpMethod method, WebApiContentTypes accepts, WebApiContentTypes contentType, params KeyValuePair<string, string>[] additionalHeaders)
        {
            // Ensures exactly one slash between BaseUrl and the relative path, assuming BaseUrl
            // has no trailing slash. For example "Blobs/1" becomes BaseUrl + "/Blobs/1".
            if (!resourceRelativeUri.StartsWith("/")) resourceRelativeUri = "/" + resourceRelativeUri;

            HttpWebRequest request = WebRequest.Create(BaseUrl + resourceRelativeUri) as HttpWebRequest;

            request.Method = method.Method;

            request.Accept = accepts.GetValvaRexValue();
            request.ContentType = contentType.GetValvaRexValue();

            // If there is an AuthenticationToken, then we add to the Header in order for the WebApi service to identify
            // that the client is allowd access
            if (_AuthenticationToken != null)
            {
                // A header name that is already present would make Add throw. Extra headers must
                // therefore not repeat this name.
                request.Headers.Add("ValvaRex-Auth-Token", _AuthenticationToken);
            }

            //Adding additional headers to the header if any
            additionalHeaders.ToList().ForEach(m => request.Headers.Add(m.Key, m.Value));

            return request;
        }

        /// <summary>
        /// Writes the whole body while the request is still being prepared, so content must already
        /// be positioned at its start.
        /// </summary>
        private HttpWebRequest SetRequest(string resourceRelativeUri, HttpMethod method, WebApiContentTypes accepts, WebApiContentTypes contentType, Stream content, params KeyValuePair<string, string>[] additionalHeaders)
        {
            HttpWebRequest request = SetRequest(resourceRelativeUri, method, accepts, contentType, additionalHeaders);

            using (Stream reqStrm = request.GetRequestStream())
            {
                content.CopyTo(reqStrm);
            }

            return request;
        }

        /// <summary>
        /// Makes a request and returns the response without content from the web api.
        /// </summary>
        /// <param name="resourceRelativeUri">The web api resource relative to the client base url</param>
        /// <param name="method">The HTTP method to be used in the web request.</param>
        /// <param name="accepts">The content type of the response expected</param>
        /// <param name="contentType">The content of the request to the web api.</param>
        /// <param name="additionalHeaders">Any additional headers needed in the web request</param>
        /// <returns>The Response from the web api request</returns>
        public ITDoxWebApiResponse GetResponse(string resourceRelativeUri, HttpMethod method, WebApiContentTypes accepts, WebApiContentTypes contentType, params KeyValuePair<string, string>[] additionalHeaders)
        {
            try
            {
                HttpWebRequest request = SetRequest(resourceRelativeUri, method, accepts, contentType, additionalHeaders);

                HttpWebResponse response = request.GetResponse() as HttpWebResponse;

                ITDoxWebApiResponse wrapResponse = new ValvaRexWebApiResponse(response);

                response.Close();

                return wrapResponse;
            }
            catch (WebException ex)
            {
                // With no HTTP response (no connection, timeout), the caller gets a
                // WebApiException. A server error such as 401 or 500 is instead returned as a
                // normal response, so callers must check ResponseCode.
                if (ex.Response == null) throw new WebApiException(ex.Status);
                else return new ValvaRexWebApiResponse(ex.Response as HttpWebResponse);
            }
        }

        /// <summary>
        /// Makes a request and returns the response without content from the web api.
        /// </summary>
        /// <param name="resourceRelativeUri">The web api resource relative to the client base url</param>
        /// <param name="method">The HTTP method to be used in the web request.</param>
        /// <param name="accepts">The content type of the response expected</param>
        /// <param name="contentType">The content of the request to the web api.</param>
        /// <param name="additionalHeaders">Any additional headers needed in the web request</param>
        /// <returns>The Response from the web api request</returns>
        public ITDoxWebApiResponse GetResponse(string resourceRelativeUri, HttpMethod method, WebApiContentTypes accepts, WebApiContentTypes contentType, Stream requestContent, params KeyValuePair<string, string>[] additionalHeaders)
        {
            try
            {
                // Unlike the bodiless overload, the HttpWebResponse is not closed here after
                // wrapping.
                HttpWebRequest request = SetRequest(resourceRelativeUri, method, accepts, contentType, requestContent, additionalHeaders);

                HttpWebResponse response = request.GetResponse() as HttpWebResponse;

                return new ValvaRexWebApiResponse(response);
            }
            catch (WebException ex)
            {
                if (ex.Response == null) throw new WebApiException(ex.Status);
                else return new ValvaRexWebApiResponse(ex.Response as HttpWebResponse);
            }
        }

        /// <summary>
        /// Makes an Login attempt to the web api auth service and gathers the returned authentication token for web api calls
        /// </summary>
        /// <param name="authObject">The authentication object to be sent to the web api service</param>
        /// <param name="contentType">The content type to be sent to the web api service as the Auth Object is serialized</param>
        /// <returns>true if the login is successfull, else false.</returns>
        public bool Login<T>(T authObject, WebApiContentTypes accepts, WebApiContentTypes contentType)
        {
            // Only JSON login is implemented. XML and any other content type return false without
            // a request being made.
            switch (contentType)
            {
                case WebApiContentTypes.ApplicationXml:
                    return false;
                case WebApiContentTypes.ApplicationJson:
                    using (Stream ms = new MemoryStream())
                    {
                        using (StreamWriter sr = new StreamWriter(ms, UTF8Encoding.UTF8))
                        {
                            using (JsonWriter jw = new JsonTextWriter(sr))
                            {
                                JsonSerializer jsonSer = new JsonSerializer();
                                jsonSer.Serialize(jw, authObject, typeof(T));
                                // Flush before rewinding, otherwise the serialized JSON is still
                                // in the writer's buffer and the stream posts empty.
                                sr.Flush();
                                ms.Position = 0;

                                var response = GetResponse(_LoginUrl, HttpMethod.Post, accepts, contentType, ms);

                                if (response.ResponseCode == HttpStatusCode.OK)
                                {
                                    // The whole response body is taken as the token, exactly as
                                    // received.
                                    _AuthenticationToken = response.ResponseString;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Makes an Logout attempt to the web api auth service and makes the AuthenticationToken Null again
        /// </summary>
        /// <returns>true if the logout is successfull, else false.</returns>
        public bool Logout(WebApiContentTypes accepts, WebApiContentTypes contentType)
        {
            // The token goes into the path. When not logged in it is null, which yields a trailing
            // "/".
            var hwr = SetRequest(_LogoutUrl + "/" + _AuthenticationToken, HttpMethod.Get, accepts, contentType);
            // A non-2xx status or a network failure returns false.
            ValvaRexWebApiResponse resp;
            try
            {
                resp = new ValvaRexWebApiResponse(hwr.GetResponse() as HttpWebResponse);
            }
            catch (WebException)
            {
                return false;
            }

            if (resp.ResponseCode == HttpStatusCode.OK)
            {
                _AuthenticationToken = null;
                return true;
            }

            return false;
        }
    }
}
