using System.IO;
using System.Xml.Serialization;

namespace EvvaTra.Common
{
    /// <summary>
    /// The formats FSSerializer writes and reads.
    /// </summary>
    public enum FSSerializerTyp
    {
        IsXML
    }

    /// <summary>
    /// Saves an object of type T to a file and loads it back.
    /// </summary>
    public class FSSerializer<T>
    {
        /// <summary>
        /// Reads the file and returns the object it holds.
        /// </summary>
        public T LoadFromFile(string fileName, FSSerializerTyp typ)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return (T)serializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes obj to the file, replacing what it held.
        /// </summary>
        public void SaveToFile(T obj, string fileName, FSSerializerTyp typ)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(stream, obj);
            }
        }
    }
}
