using System;
using System.Text;
using System.Xml.Serialization;
using SolveVia.Common;

namespace SolveVia
{
    /// <summary>
    /// UTF 8 support decoder.
    /// </summary>
    public class UTF
    {
        /// <summary>
        /// Convert UTF 8 byte array to string.
        /// </summary>
        /// <param name="characters">Byte array</param>
        /// <returns>result string</returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public static string UTF8ByteArrayToString(byte[] characters)
        {
            // The default UTF8Encoding replaces invalid byte sequences instead of throwing.
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            // A null array throws an ArgumentNullException from GetString.
            string theResult = encoding.GetString(characters);

            return (theResult);
        }

        /// <summary>
        /// Convert string to UTF 8 byte array.
        /// </summary>
        /// <param name="pXmlString">source string</param>
        /// <returns>byte array</returns>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public static byte[] StringToUTF8ByteArray(string pXmlString)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            // A null string throws an ArgumentNullException from GetBytes.
            byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }
    }
}
