/*
 * Deserializes the text, encoded as UTF-8, into T with an XmlSerializer that is built once per
 * instance in the constructor.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ValvaRex.Workflows.Parameters.Serializer
{
    class ParamsXmlSerializer<T> : IParamsSerializer<T>
                                   where T : class
    {
        private string _InnerParam;
        private XmlSerializer _XmlSerializer;

        public ParamsXmlSerializer(string innerParam)
        {
            _InnerParam = innerParam;
            _XmlSerializer = new XmlSerializer(typeof(T));
        }

        public T Deserialize()
        {
            MemoryStream memStream = new MemoryStream(Encoding.UTF8.GetBytes(_InnerParam));
            // DTDs are prohibited and no resolver is set, so a document with a DOCTYPE throws and
            // no external resources are loaded. Malformed or non-matching XML also throws rather
            // than returning null.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(memStream, settings))
            {
                return _XmlSerializer.Deserialize(reader) as T;
            }
        }
    }
}
