using System;
using System.Xml;

namespace ZALVATIA
{
    /// <summary>
    /// Base of the EKKR request objects: each builds its request as XML text.
    /// </summary>
    abstract class xml_utils
    {
        public abstract string getXML();

        /// <summary>
        /// "&lt;tag&gt;value&lt;/tag&gt;" with the value escaped for XML; an empty or null value
        /// adds nothing.
        /// </summary>
        protected static string addNonNullStringXML(string wartosc, string znacznik)
        {
            if (string.IsNullOrEmpty(wartosc))
                return "";
            return "<" + znacznik + ">" + System.Security.SecurityElement.Escape(wartosc) + "</" + znacznik + ">";
        }

        /// <summary>
        /// Reads the server's reply: an &lt;error&gt; element sets jestBlad and gives its text; an
        /// &lt;ack&gt; element gives its text; any other XML reply is returned as it is. A reply that
        /// is not XML counts as an error and is returned as it is.
        /// </summary>
        public static string getErrOrAck(string odpowiedz, ref bool jestBlad)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(odpowiedz.Replace('\x0b', '\n'));
            }
            catch (Exception)
            {
                jestBlad = true;
                return odpowiedz;
            }
            XmlNodeList elem = doc.GetElementsByTagName("error");
            if (elem.Count > 0)
            {
                jestBlad = true;
                return elem.Item(0).InnerText;
            }
            jestBlad = false;
            elem = doc.GetElementsByTagName("ack");
            if (elem.Count > 0)
                return elem.Item(0).InnerText;
            return odpowiedz;
        }
    }
}
