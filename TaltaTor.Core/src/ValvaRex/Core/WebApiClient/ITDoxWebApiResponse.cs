/*
 * Holds a web API response: the body as a stream and as a string, the headers, the HTTP status
 * code and the content type.
 */
using System.IO;
using System.Net;

namespace ValvaRex.Core.WebApiClient
{
    public interface ITDoxWebApiResponse
    {
        Stream ResponseStream { get; }

        string ResponseString { get; }

        WebHeaderCollection Headers { get; }

        HttpStatusCode ResponseCode { get; }

        string ContentType { get; }
    }
}
