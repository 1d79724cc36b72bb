using Newtonsoft.Json;
using TaltaTor.Core.Base;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using ValvaRex.Core.Android.WebApiClient;
using ValvaRex.Enums.CommonTypes;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.WebApi;

namespace ValvaRex.Core.WebApiClient.IWebApiClientExtensions
{
    /// <summary>
    /// Each call runs through WrapForLogin. It logs in when there is no token and retries once
    /// after a 401, deserializing the JSON body on success.
    /// </summary>
    public static class IWebApiClientExtensions
    {
        #region AdditionalData

        /// <summary>
        /// Gets the blobs stored in the database for the additional data 
        /// by using instance identification  
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="pair">The pair containing the additional data identification and additional data entity type</param>
        /// <returns></returns>
        public static List<SharedFileMap> ListBlobs(this IWebApiClient client, Tuple<Guid, IAdditionalDataEntityType> pair)
        {
            return client.WrapForLogin((Tuple<Guid, IAdditionalDataEntityType> tuple) =>
            {
                // Path pattern: AdditionalData/Blobs/{entity type as int}/{id}, for example
                // ".../Blobs/3/<guid>".
                var response = client.GetResponse(
                    "AdditionalData/Blobs/" + ((int)tuple.Item2).ToString() + "/" + tuple.Item1.ToString(),
                    HttpMethod.Get,
                    WebApiContentTypes.ApplicationJson,
                    WebApiContentTypes.ApplicationJson);

                return response;
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<List<SharedFileMap>>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(pair);
        }

        /// <summary>
        /// Gets the blobs stored in the database for the additional data
        /// by using ticket identification and the additional data entity type
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="pair">The pair containing the ticket identification and the additional data entity type</param>
        /// <returns></returns>
        public static List<SharedFileMap> ListBlobs(this IWebApiClient client, Tuple<long, IAdditionalDataEntityType> pair)
        {
            return client.WrapForLogin((Tuple<long, IAdditionalDataEntityType> tuple) =>
            {
                var response = client.GetResponse(
                    "AdditionalData/Blobs/" + ((int)tuple.Item2).ToString() + "/" + tuple.Item1.ToString(),
                    HttpMethod.Get,
                    WebApiContentTypes.ApplicationJson,
                    WebApiContentTypes.ApplicationJson);

                return response;
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<List<SharedFileMap>>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(pair);
        }

        /// <summary>
        /// Gets the blobs stored in the database for the additional data by using 
        /// ticket identification of the additional data entity type and ticket identification 
        /// and anticipation identification
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="pair">The pair containing the ticket identification and anticipation identification 
        /// and the additional data entity type</param>
        /// <returns></returns>
        public static List<SharedFileMap> ListBlobs(this IWebApiClient client, Tuple<long, long, IAdditionalDataEntityType> pair)
        {
            return client.WrapForLogin((Tuple<long, long, IAdditionalDataEntityType> tuple) =>
            {
                var response = client.GetResponse(
                    "AdditionalData/Blobs/" + ((int)tuple.Item3).ToString() + "/" + tuple.Item1.ToString() + "/" + tuple.Item2.ToString(),
                    HttpMethod.Get,
                    WebApiContentTypes.ApplicationJson,
                    WebApiContentTypes.ApplicationJson);

                return response;
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<List<SharedFileMap>>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(pair);
        }

        /// <summary>
        /// Gets the blob stored in the database for the additional data by using ticket identification and anticipation identification
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="pair">The pair containing the ticket identification 
        /// and anticipation identification and the additional data entity type</param>
        /// <returns></returns>
        public static SharedFileInfo GetBlob(this IWebApiClient client, Tuple<Guid, IAdditionalDataEntityType> pair)
        {
            return client.WrapForLogin((Tuple<Guid, IAdditionalDataEntityType> tuple) =>
            {
                var response = client.GetResponse(
                    "AdditionalData/Blob/" + ((int)tuple.Item2).ToString() + "/" + tuple.Item1.ToString(),
                    HttpMethod.Get,
                    WebApiContentTypes.ApplicationJson,
                    WebApiContentTypes.ApplicationJson);

                return response;
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<SharedFileInfo>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(pair);
        }
        #endregion 

        #region PdfCreator

        /// <summary>
        /// Gets the pdf stored in the database for the additional data
        /// by using ticket identification and anticipation identification
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="uiInstance">The instance identification</param>
        /// <param name="idUs">The user identification</param>
        /// <returns></returns>
        public static SharedFileInfo GetPdf(this IWebApiClient client, Guid uiInstance, long idUs)
        {
            // The lambda argument is ignored, and the URL is built from the outer uiInstance and
            // idUs.
            return client.WrapForLogin((Guid uiInst) =>
            {
                var response = client.GetResponse(
                    "PdfCreator/Pdf/" + uiInstance.ToString() + "/" + idUs.ToString(),
                    HttpMethod.Get,
                    WebApiContentTypes.ApplicationJson,
                    WebApiContentTypes.ApplicationJson);

                return response;
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<SharedFileInfo>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(uiInstance);
        }

        /// <summary>
        /// Gets the Pdf by using the workflow data provided by the client as well as user 
        /// identification and the format used by the client
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="workflowData">The workflow data provided by the client</param>
        /// <param name="idUs">The digital signature required by the client</param>
        /// <returns></returns>
        public static SharedFileInfo GetPdf(this IWebApiClient client, string workflowData, long idUs)
        {
            return client.WrapForLogin((string wd) =>
            {
                using (var ms = new MemoryStream())
                {
                    // StreamWriter without an encoding writes UTF-8 with no byte order mark. Flush
                    // and rewind are required before posting.
                    using (StreamWriter sw = new StreamWriter(ms))
                    {
                        sw.Write(wd);
                        sw.Flush();
                        ms.Position = 0;

                        var response = client.GetResponse(
                            "PdfCreator/Pdf/" + idUs,
                            HttpMethod.Post,
                            WebApiContentTypes.ApplicationJson,
                            WebApiContentTypes.ApplicationJson,
                            ms);

                        return response;
                    }
                }
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<SharedFileInfo>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(workflowData);
        }
        #endregion

        #region XmlAttachment

        /// <summary>
        /// Gets additional data stored in the database by using 
        /// ticket identification and the additional data entity type
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="pair">The pair containing the ticket identification 
        /// and the additional data entity type</param>
        /// <returns></returns>
        public static SharedAdditionalData GetXmlAttachment(this IWebApiClient client, Tuple<Guid, IAdditionalDataEntityType> pair)
        {
            return client.WrapForLogin((Tuple<Guid, IAdditionalDataEntityType> tuple) =>
            {
                var response = client.GetResponse(
                    "AdditionalData/XmlAttachment/" + ((int)tuple.Item2).ToString() + "/" + tuple.Item1.ToString(),
                    HttpMethod.Get,
                    WebApiContentTypes.ApplicationJson,
                    WebApiContentTypes.ApplicationJson);

                return response;
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<SharedAdditionalData>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(pair);
        }

        /// <summary>
        /// Gets additional data that are stored in the database 
        /// by using the ticket identification and the additional data entity type
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="pair">The pair containing the ticket identification 
        /// and the additional data entity type</param>
        /// <returns></returns>
        public static SharedAdditionalData GetXmlAttachment(this IWebApiClient client, Tuple<long, IAdditionalDataEntityType> pair)
        {
            return client.WrapForLogin((Tuple<long, IAdditionalDataEntityType> tuple) =>
            {
                var response = client.GetResponse(
                    "AdditionalData/XmlAttachment/" + ((int)tuple.Item2).ToString() + "/" + tuple.Item1.ToString(),
                    HttpMethod.Get,
                    WebApiContentTypes.ApplicationJson,
                    WebApiContentTypes.ApplicationJson);

                return response;
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<SharedAdditionalData>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(pair);
        }

        /// <summary>
        /// Gets additional data that are stored in the database 
        /// by using ticket identification and anticipation identification and the 
        /// additional data entity type
        /// </summary>
        /// <param name="client">The webapi client interface</param>
        /// <param name="pair">The pair containing the ticket identification 
        /// and the anticipation identification and the additional data entity type</param>
        /// <returns></returns>
        public static SharedAdditionalData GetXmlAttachment(this IWebApiClient client, Tuple<long, long, IAdditionalDataEntityType> pair)
        {
            return client.WrapForLogin((Tuple<long, long, IAdditionalDataEntityType> tuple) =>
            {
                var response = client.GetResponse(
                    "AdditionalData/XmlAttachment/" + ((int)tuple.Item3).ToString() + "/" + tuple.Item1.ToString() + "/" + tuple.Item2.ToString(),
                    HttpMethod.Get,
                    WebApiContentTypes.ApplicationJson,
                    WebApiContentTypes.ApplicationJson);

                return response;
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<SharedAdditionalData>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(pair);
        }
        #endregion

        #region Authentication

        /// <summary>
        /// Gets the default SharedAuthorization object 
        /// for WebApiClient Extension login process
        /// </summary>
        /// <returns>the default SharedAuthorization object</returns>
        private static SharedAuthorization GetAuth()
        {
            // Sent as the login body. The stored database settings token goes in the Password
            // field.
            var auth = new SharedAuthorization
            {
                UserName = App.Instance.AuthenticatedUser.CurrentUser.TxEmail,
                Password = App.Instance.DatabaseSettings.Token,
                SoftwareVersion = App.Instance.Device.GetInstalledVersion(),
                DeviceId = App.Instance.Device.GetCompactDeviceId()
            };

            return auth;
        }

        /// <summary>
        /// Wraps an extension function inside login requirements so the login to web api 
        /// will be done automatically if there are still no authentication token or 
        /// if the authentication token has expired.
        /// </summary>
        /// <typeparam name="TIn">The incoming type argument of the function</typeparam>
        /// <typeparam name="TOut">The return type of the function</typeparam>
        /// <param name="client">The webapi client interfact</param>
        /// <param name="sendRequestFunc">Action which loads the request</param>
        /// <param name="responseOkFunc">Action which takes the response and converts to a TOut if the response code is 200 ok</param>
        /// <param name="accept">Accept type of the response</param>
        /// <param name="contentType">Content - type of the response if any.</param>
        /// <returns></returns>
        private static Func<TIn, TOut> WrapForLogin<TIn, TOut>(this IWebApiClient client, Func<TIn, ITDoxWebApiResponse> sendRequestFunc, Func<ITDoxWebApiResponse, TOut> responseOkFunc, WebApiContentTypes accept, WebApiContentTypes contentType)
        {
            // The returned function can be invoked many times. Each call checks the login state
            // again.
            Func<TIn, TOut> retFunc = (arg) =>
                {
                    // A failed first login throws straight away, before the real request is sent.
                    if (client.AuthenticationToken == null)
                    {
                        if (client.Login(GetAuth(), accept, contentType) == false)
                        {
                            throw new WebApiException(WebExceptionStatus.UnknownError);
                        }
                    }

                    var response = sendRequestFunc(arg);

                    // Automatic login and retry for expired authentication token
                    if (response.ResponseCode == HttpStatusCode.OK)
                    {
                        return responseOkFunc(response);
                    }
                    else if (response.ResponseCode == HttpStatusCode.Unauthorized)
                    {
                        var authSuccess = client.Login(GetAuth(), accept, contentType);

                        if (authSuccess)
                        {
                            // Exactly one retry. Its response goes to responseOkFunc only when
                            // the status is 200 ok.
                            response = sendRequestFunc(arg);

                            if (response.ResponseCode == HttpStatusCode.OK)
                            {
                                return responseOkFunc(response);
                            }
                        }
                        else
                        {
                            throw new WebApiException(WebExceptionStatus.UnknownError);
                        }
                    }

                    throw new WebApiException(WebExceptionStatus.UnknownError);
                };

            return retFunc;
        }

        #endregion

        #region GpsCoords

        public static SharedUserPosition SendGpsCoords(this IWebApiClient client, Tuple<long, SharedUserPosition> pair)
        {
            return client.WrapForLogin((Tuple<long, SharedUserPosition> tuple) =>
            {
                // Item1 is used only in the URL path, and Item2 is the JSON body.
                var userPositionJson = JsonConvert.SerializeObject(tuple.Item2);
                
                using (var ms = new MemoryStream())
                {
                    using (StreamWriter sw = new StreamWriter(ms))
                    {
                        sw.Write(userPositionJson);
                        sw.Flush();
                        ms.Position = 0;

                        var response = client.GetResponse(
                            "UserPosition/" + tuple.Item1,
                            HttpMethod.Post,
                            WebApiContentTypes.ApplicationJson,
                            WebApiContentTypes.ApplicationJson,
                            ms);

                        return response;
                    }
                }
            },
            (response) =>
            {
                return JsonConvert.DeserializeObject<SharedUserPosition>(response.ResponseString);
            },
            WebApiContentTypes.ApplicationJson,
            WebApiContentTypes.ApplicationJson)(pair);
        }

        #endregion
    }
}
