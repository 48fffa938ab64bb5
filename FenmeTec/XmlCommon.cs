/*
 * Converts objects to and from XML text with XmlSerializer, building a serializer for the runtime
 * type on each call. The byte-array and XmlElement forms both go through SerializeObject.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FenmeTec.Xml
{
    /// <summary>
    /// XmlSerializer round trips used by the suite's programs.
    /// </summary>
    public static class XmlCommon
    {
        public static T Deserialize<T>(string iXml)
        {
            using (StringReader sr = new StringReader(iXml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
        }

        public static string SerializeObject(object iObject)
        {
            // The StringWriter subclass reports UTF-8, so the XML declaration says utf-8 instead
            // of the utf-16 a plain StringWriter gives, although the result is still a .NET
            // string.
            using (StringWriter sw = new Utf8StringWriter())
            {
                new XmlSerializer(iObject.GetType()).Serialize(sw, iObject);
                return sw.ToString();
            }
        }

        public static string Serialize(object iObject)
        {
            return SerializeObject(iObject);
        }

        public static byte[] SerializeObjectToByteArr(object iObject)
        {
            // Encoding.GetBytes emits no byte-order mark, so the bytes start directly with the
            // declaration that names utf-8.
            return Encoding.UTF8.GetBytes(SerializeObject(iObject));
        }

        public static XmlElement SerializeToXmlElement(object iObject)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(SerializeObject(iObject));
            return doc.DocumentElement;
        }

        /// <summary>
        /// All text nodes of the document, in document order, joined by single spaces.
        /// </summary>
        public static string ParseAllStringsFromXML(string iXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(iXml);
            StringBuilder sb = new StringBuilder();
            // Attribute values are not selected. Text that trims to empty is skipped, so
            // whitespace between elements adds no extra spaces.
            foreach (XmlNode node in doc.SelectNodes("//text()"))
            {
                string tText = node.Value.Trim();
                if (tText.Length > 0)
                    sb.Append(sb.Length > 0 ? " " : string.Empty).Append(tText);
            }
            return sb.ToString();
        }

        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding { get { return Encoding.UTF8; } }
        }
    }
}
