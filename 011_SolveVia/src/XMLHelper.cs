using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SolveVia.Common;

namespace SolveVia
{
    /// <summary>
    /// Helper to serialize SCA400 commands to string.
    /// </summary>
    public class XMLHelper
    {
        /// <summary>
        /// Serialize objects (commands) to string.
        /// </summary>
        /// <param name="pObject">object to serialize</param>
        /// <returns>type name and xml data, or empty string on error</returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public static string GetXMLObjectForServer(object pObject)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                XmlSerializer xs = new XmlSerializer(pObject.GetType());
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
                xs.Serialize(xmlTextWriter, pObject);
                // BaseStream is the same memory stream passed in, so the cast always succeeds.
                memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
                // The serializer writes a UTF-8 byte order mark first, which becomes a leading
                // character in the string.
                string xmlString = UTF.UTF8ByteArrayToString(memoryStream.ToArray());
                // Example: "xmlobject:SolveVia.ServerStatus;<?xml ...". GetObjectTypeName and
                // GetObjectXMLData split on the first ';' and ':' that appear in this frame.
                string theXMLObjectString = "xmlobject:" + pObject.GetType().ToString() + ";" + xmlString;
                return theXMLObjectString;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // Any error gives an empty string, which IsXMLObject reports as false.
                return string.Empty;
            }
        }

        /// <summary>
        /// Deserialize xml to object
        /// </summary>
        /// <param name="theObjectString">xml string</param>
        /// <param name="typeOfObject">command type</param>
        /// <returns>the deserialized object</returns>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public static object SetXMLStringToObject(string theObjectString, System.Type typeOfObject)
        {
            XmlSerializer xs = new XmlSerializer(typeOfObject);
            MemoryStream memoryStream = new MemoryStream(UTF.StringToUTF8ByteArray(theObjectString));
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are refused and no external resolver is used, so no outside resources are
            // fetched while reading.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            return xs.Deserialize(XmlReader.Create(memoryStream, readerSettings));
        }

        /// <summary>
        /// Get name of object type.
        /// </summary>
        /// <param name="theObjectString">xml string</param>
        /// <returns>the type name</returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public static string GetObjectTypeName(string theObjectString)
        {

            // The type name is taken between the first ':' and the first ';'; input with no ':'
            // throws IndexOutOfRangeException.
            string[] subStrings = theObjectString.Split(';');
            string[] typeStrings = subStrings[0].Split(':');
            return typeStrings[1];

        }

        /// <summary>
        /// Get xml description of object.
        /// </summary>
        /// <param name="theObjectString">xml string</param>
        /// <returns>the xml data</returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public static string GetObjectXMLData(string theObjectString)
        {
            // split object declaration and xml data
            string[] subStrings = theObjectString.Split(new char[] { ';' }, 2);

            // get xml data
            string xmlString = subStrings[1];

            // find end of xml data and remove rest after last '>'
            for (int i = xmlString.Length - 1; xmlString[i] != '>'; xmlString = xmlString.Remove(i), i--)
            {
            }

            // Removes leading '?' characters, such as a byte order mark that was decoded as '?'.
            return xmlString.TrimStart('?');
        }

        /// <summary>
        /// Check if incoming string is an serialized object.
        /// </summary>
        /// <param name="receivedString">incoming data string</param>
        /// <returns>true if the string holds a serialized object</returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public static bool IsXMLObject(string receivedString)
        {
            // Matches "xmlobject" anywhere in the string, not only as a prefix; null throws
            // NullReferenceException.
            if (receivedString.Contains("xmlobject"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
