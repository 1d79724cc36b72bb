// Stands in for System.Web.Services.Protocols.SoapException (not on .NET 10): a fault the
// server sent back, with its detail element.
using System;
using System.Xml;

namespace System.Web.Services.Protocols
{
    public class SoapException : Exception
    {
        public SoapException(string message, XmlNode detail) : base(message)
        {
            Detail = detail;
        }

        public SoapException(string message, XmlNode detail, Exception innerException) : base(message, innerException)
        {
            Detail = detail;
        }

        /// <summary>
        /// The fault's detail element; its InnerText is the server's error code or text.
        /// </summary>
        public XmlNode Detail { get; private set; }
    }
}
