using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using TaldeVel;

namespace LifFileReader
{
    /// <summary>
    /// Reads a .lif file as the data container saves it: an XML header (root MileRoHeader) with
    /// one Element per data container element (its data, attachments and children), and the
    /// memory block of each image as a Memory element (base64). The header is read whole; a
    /// memory block is read only when a frame of it is loaded.
    /// </summary>
    public class LifReader : IDisposable
    {
        public delegate void FrameReadyHandler();

        private const string HeaderTag = "MileRoHeader";
        private const string InfoTag = "LifFile";

        private string m_FileName = "";
        private long m_FileLength = 0;
        private long m_FileTime = 0;
        private XmlDocument m_Header = null;
        private DCElement m_RootElement = null;
        private List<DCElement> m_Elements = new List<DCElement>();

        // the memory block read last (index of its element in document order)
        private int m_CachedMemoryIndex = -1;
        private byte[] m_CachedMemory = null;

        /// <summary>
        /// Opens the file and reads its header. Throws if the file cannot be read or is no
        /// .lif file.
        /// </summary>
        public LifReader(string FileName)
        {
            m_FileName = FileName;
            FileInfo Info = new FileInfo(FileName);
            m_FileLength = Info.Length;
            m_FileTime = Info.LastWriteTimeUtc.Ticks;

            XmlDocument Doc = LoadFile();
            // The memory blocks are not kept with the header; their size stays.
            foreach (XmlElement Memory in Doc.GetElementsByTagName("Memory"))
            {
                if (!Memory.HasAttribute("Size"))
                {
                    Memory.SetAttribute("Size", Convert.FromBase64String(Memory.InnerText).Length.ToString(CultureInfo.InvariantCulture));
                }
                Memory.InnerText = "";
            }
            SetHeader(Doc);
        }

        /// <summary>
        /// Rebuilds a reader from the entry CreateReaderInfo wrote; the XmlReader stands on its
        /// start element and is left on its end element.
        /// </summary>
        public LifReader(XmlReader reader)
        {
            m_FileName = reader.GetAttribute("FileName") ?? "";
            m_FileLength = long.Parse(reader.GetAttribute("Length") ?? "0", CultureInfo.InvariantCulture);
            m_FileTime = long.Parse(reader.GetAttribute("Time") ?? "0", CultureInfo.InvariantCulture);

            XmlDocument Info = new XmlDocument();
            Info.XmlResolver = null;
            using (XmlReader Sub = reader.ReadSubtree())
            {
                Info.Load(Sub);
            }
            XmlElement Header = Info.DocumentElement[HeaderTag];
            if (Header == null)
            {
                throw new XmlException("No header in the entry of " + m_FileName);
            }
            XmlDocument Doc = new XmlDocument();
            Doc.AppendChild(Doc.ImportNode(Header, true));
            SetHeader(Doc);
        }

        private XmlDocument LoadFile()
        {
            XmlDocument Doc = new XmlDocument();
            Doc.XmlResolver = null;
            Doc.Load(m_FileName);
            if (Doc.DocumentElement.Name != HeaderTag || Doc.DocumentElement["Element"] == null)
            {
                throw new XmlException("Not a LIF file: " + m_FileName);
            }
            return Doc;
        }

        private void SetHeader(XmlDocument Doc)
        {
            m_Header = Doc;
            m_Elements.Clear();
            m_RootElement = new DCElement(this, null, Doc.DocumentElement["Element"], m_Elements);
        }

        public string GetFileName()
        {
            return m_FileName;
        }

        public DCElement RootElement
        {
            get { return m_RootElement; }
        }

        /// <summary>
        /// Writes the entry of this file for the folder's index: file name, length and time, and
        /// the header.
        /// </summary>
        public void CreateReaderInfo(XmlWriter writer)
        {
            writer.WriteStartElement(InfoTag);
            writer.WriteAttributeString("FileName", m_FileName);
            writer.WriteAttributeString("Length", m_FileLength.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("Time", m_FileTime.ToString(CultureInfo.InvariantCulture));
            m_Header.DocumentElement.WriteTo(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// True if the file's length or time differ from when it was read. A file that is gone
        /// has nothing to compare: false, so that loading it reports that it cannot be opened.
        /// </summary>
        public bool HasFileChanged()
        {
            FileInfo Info = new FileInfo(m_FileName);
            if (!Info.Exists)
            {
                return false;
            }
            return Info.Length != m_FileLength || Info.LastWriteTimeUtc.Ticks != m_FileTime;
        }

        /// <summary>
        /// The XML of an element: an Element node whose Data child holds the element's data and
        /// attachments. With Mode 2 (image) that is all; otherwise the children follow under
        /// Children.
        /// </summary>
        public XmlElement GetElementXML(DCElement Element, int Mode)
        {
            XmlDocument Doc = new XmlDocument();
            XmlElement Node = Doc.CreateElement("Element");
            Node.SetAttribute("Name", Element.Name);
            Doc.AppendChild(Node);
            XmlElement Data = Doc.CreateElement("Data");
            Node.AppendChild(Data);
            foreach (XmlNode Child in Element.Node.ChildNodes)
            {
                if (Child is XmlElement && Child.Name != "Memory" && Child.Name != "Children")
                {
                    Data.AppendChild(Doc.ImportNode(Child, true));
                }
            }
            if (Mode != 2 && Element.Node["Children"] != null)
            {
                Node.AppendChild(Doc.ImportNode(Element.Node["Children"], true));
            }
            return Node;
        }

        /// <summary>
        /// The memory block of an element, read from the file; null if it has none.
        /// </summary>
        internal byte[] ReadMemory(DCElement Element)
        {
            lock (this)
            {
                if (m_CachedMemoryIndex == Element.Index)
                {
                    return m_CachedMemory;
                }
                XmlElement Node = (XmlElement)LoadFile().GetElementsByTagName("Element")[Element.Index];
                XmlElement Memory = Node["Memory"];
                m_CachedMemory = (Memory == null) ? null : Convert.FromBase64String(Memory.InnerText);
                m_CachedMemoryIndex = Element.Index;
                return m_CachedMemory;
            }
        }

        /// <summary>
        /// Loads the marked entries into the data container (Mode 2, image: the whole file is
        /// loaded through DataContainerClient.LoadElement instead): each element marked with
        /// DoLoad whose parent is not marked, with its marked descendants. An entry that is no
        /// experiment goes into one new experiment named after the file, in the list of
        /// experiments, where the main program's experiment tree finds it.
        /// LastLoadedDataContainerID of each loaded top element gets its new ID.
        /// </summary>
        public void LoadExperiment(int Mode)
        {
            DataContainerClient Client = DataContainerClient.Instance();
            XmlDocument File = LoadFile();
            XmlNodeList FileElements = File.GetElementsByTagName("Element");
            DMExperiment Experiment = null;
            foreach (DCElement Element in m_Elements)
            {
                if (!Element.DoLoad || (Element.Parent != null && Element.Parent.DoLoad))
                {
                    continue;
                }
                XmlDocument Doc = new XmlDocument();
                XmlElement Root = Doc.CreateElement(HeaderTag);
                Root.SetAttribute("Version", File.DocumentElement.GetAttribute("Version"));
                Doc.AppendChild(Root);
                Root.AppendChild(CopyMarked(Doc, Element, FileElements));

                int NewID;
                if (!Client.LoadElementFromXML(Doc.OuterXml, out NewID))
                {
                    throw new IOException("Cannot load " + Element.Name + " of " + m_FileName);
                }
                if (Element.TypeName != "Experiment")
                {
                    if (Experiment == null)
                    {
                        Experiment = DMExperiment.CreateNewExperiment(Path.GetFileNameWithoutExtension(m_FileName));
                    }
                    Experiment.AddChild(Client.GetFactory().GetElement(NewID));
                }
                Element.LastLoadedDataContainerID = NewID;
            }
        }

        // The element as in the file (memory too), with only its marked children.
        private XmlElement CopyMarked(XmlDocument Doc, DCElement Element, XmlNodeList FileElements)
        {
            XmlElement Node = (XmlElement)Doc.ImportNode(FileElements[Element.Index], true);
            XmlElement Children = Node["Children"];
            if (Children != null)
            {
                Node.RemoveChild(Children);
                Children = Doc.CreateElement("Children");
                foreach (DCElement Child in Element.Children)
                {
                    if (Child.DoLoad)
                    {
                        Children.AppendChild(CopyMarked(Doc, Child, FileElements));
                    }
                }
                if (Children.HasChildNodes)
                {
                    Node.AppendChild(Children);
                }
            }
            return Node;
        }

        #region IDisposable Members

        public void Dispose()
        {
            lock (this)
            {
                m_CachedMemory = null;
                m_CachedMemoryIndex = -1;
            }
        }

        #endregion
    }
}
