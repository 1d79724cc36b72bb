/*
 * Client of the sync service. The wire is plain HTTP with XML bodies written by XmlSerializer
 * (no XML namespace, UTF-8, Content-Type text/xml):
 *
 *   POST {Url}/CallSync        body <CallSyncRequest><Auth>AuthInfo</Auth><IsFullSync>bool</IsFullSync>
 *                                   <Data>SyncData</Data></CallSyncRequest>
 *                              200: <SyncData> (LastSync, YData, Params) - the server's changes
 *   POST {Url}/GetServerTime   body <GetServerTimeRequest><DeviceId>..</DeviceId></GetServerTimeRequest>
 *                              200: <GetServerTimeResponse><ServerTime>xs:dateTime</ServerTime></GetServerTimeResponse>
 *
 * A fault is any other status whose body is <Fault><Message>text</Message><Detail>code</Detail></Fault>;
 * it is raised as a SoapException whose Detail.InnerText is the code (WrongVersion, WrongPassword,
 * NoGrants, NoActiveCenters, CheckClientTime, UnknownUser, SyncError, TrialCenterInstancesExceed or
 * free text). A failure of the transport itself is a WebException.
 * SyncData.Params keys are the codes of ValvaRex.Enums.Model.TPdaParam (the request carries the
 * device's state, the reply IS_FULL_SYNC, BINARY_FULL_SYNC_DOWNLOAD_ID, PDA_SYNC_VERSION, PDA_STORE).
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace TaltaTor.Core.WS
{
    public class Sync
    {
        private readonly object _requestLock = new object();
        private HttpWebRequest _currentRequest;

        public Sync()
        {
            Timeout = 100000;
        }

        /// <summary>
        /// Base address of the service; the operations are posted to Url + "/" + operation.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Milliseconds a call may take.
        /// </summary>
        public int Timeout { get; set; }

        public bool PreAuthenticate { get; set; }

        /// <summary>
        /// Sends the device's changes and returns the server's.
        /// </summary>
        public SyncData CallSync(AuthInfo auth, bool isFullSync, SyncData data)
        {
            CallSyncRequest request = new CallSyncRequest { Auth = auth, IsFullSync = isFullSync, Data = data };
            return Post<CallSyncRequest, SyncData>("CallSync", request);
        }

        public DateTime GetServerTime(string deviceId)
        {
            GetServerTimeRequest request = new GetServerTimeRequest { DeviceId = deviceId };
            return Post<GetServerTimeRequest, GetServerTimeResponse>("GetServerTime", request).ServerTime;
        }

        /// <summary>
        /// Cancels the call in progress, which then fails with a WebException.
        /// </summary>
        public void Abort()
        {
            lock (_requestLock)
            {
                if (_currentRequest != null)
                    _currentRequest.Abort();
            }
        }

        private TResponse Post<TRequest, TResponse>(string operation, TRequest body)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Url.TrimEnd('/') + "/" + operation);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Timeout = Timeout;
            req.ReadWriteTimeout = Timeout;
            req.PreAuthenticate = PreAuthenticate;
            lock (_requestLock)
            {
                _currentRequest = req;
            }
            try
            {
                byte[] payload;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    {
                        new XmlSerializer(typeof(TRequest)).Serialize(w, body);
                    }
                    payload = ms.ToArray();
                }
                req.ContentLength = payload.Length;
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(payload, 0, payload.Length);
                }

                try
                {
                    using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                    using (Stream s = resp.GetResponseStream())
                    {
                        return (TResponse)new XmlSerializer(typeof(TResponse)).Deserialize(s);
                    }
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse)
                {
                    throw ToFault((HttpWebResponse)ex.Response, ex);
                }
            }
            finally
            {
                lock (_requestLock)
                {
                    _currentRequest = null;
                }
            }
        }

        /// <summary>
        /// The fault a server sent with an error status, or the WebException itself when the body
        /// is no fault.
        /// </summary>
        private static Exception ToFault(HttpWebResponse resp, WebException ex)
        {
            using (resp)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    using (Stream s = resp.GetResponseStream())
                    {
                        doc.Load(s);
                    }
                    if (doc.DocumentElement == null || doc.DocumentElement.Name != "Fault")
                        return ex;
                    XmlNode message = doc.DocumentElement["Message"];
                    XmlNode detail = doc.DocumentElement["Detail"];
                    return new SoapException(message != null ? message.InnerText : resp.StatusDescription, detail, ex);
                }
                catch (XmlException)
                {
                    return ex;
                }
            }
        }
    }

    [XmlRoot("CallSyncRequest")]
    public class CallSyncRequest
    {
        public AuthInfo Auth { get; set; }

        public bool IsFullSync { get; set; }

        public SyncData Data { get; set; }
    }

    [XmlRoot("GetServerTimeRequest")]
    public class GetServerTimeRequest
    {
        public string DeviceId { get; set; }
    }

    [XmlRoot("GetServerTimeResponse")]
    public class GetServerTimeResponse
    {
        public DateTime ServerTime { get; set; }
    }
}
