using System;
using System.Text;
using System.Net;
using System.IO;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Core.WebApiClient
{
    /// <summary>
    /// Implementation of of response from logged to a webapi service
    /// </summary>
    public class ValvaRexWebApiResponse : ITDoxWebApiResponse
    {
        private Stream _ResponseStream;

        private string _ResponseString;

        private WebHeaderCollection _Headers;

        private HttpStatusCode _ResponseCode;
                
        private string _ContentType;

        /// <summary>
        /// Gets the Response stream of the response
        /// </summary>
        public Stream ResponseStream
        {
            get { return _ResponseStream; }
        }

        /// <summary>
        /// Gets The response string of the response
        /// </summary>
        public string ResponseString
        {
            get { return _ResponseString; }
        }

        /// <summary>
        /// Gets the Http Headers of the response
        /// </summary>
        public WebHeaderCollection Headers
        {
            get { return _Headers; }
        }

        /// <summary>
        /// Gets the Http Response Code
        /// </summary>
        public HttpStatusCode ResponseCode
        {
            get { return _ResponseCode; }
        }

        /// <summary>
        /// Gets the content type of response
        /// </summary>
        public String ContentType
        {
            get { return _ContentType; }
        }

        /// <summary>
        /// Initializing the the response class
        /// </summary>
        /// <param name="response">The platform dependent response</param>
        public ValvaRexWebApiResponse(HttpWebResponse response)
        {
            _ContentType = response.ContentType;

            _Headers = response.Headers;

            _ResponseCode = response.StatusCode;

            // The body is always decoded as UTF-8 whatever charset the response states. The
            // network stream is disposed once its bytes have been read.
            byte[] body;
            using (Stream rs = response.GetResponseStream())
            using (MemoryStream ms = new MemoryStream())
            {
                rs.CopyTo(ms);
                body = ms.ToArray();
            }
            using (StreamReader sr = new StreamReader(new MemoryStream(body), UTF8Encoding.UTF8))
            {
                _ResponseString = sr.ReadToEnd();
            }

            // ResponseStream holds the raw bytes of the body as received.
            _ResponseStream = new MemoryStream(body);
            _ResponseStream.Position = 0;
        }
    }
}
