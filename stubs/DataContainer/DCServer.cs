// Stand-in for the data-container server: the element store that every client of this
// machine shares (one store per socket port). The first client on a port hosts it and serves it
// to the clients of other processes on 127.0.0.1 at that port. It holds the element tree (IDs, types, names,
// comments, parents and children), XML attachments, the type data of each element, image
// memory, change flags, and the change queue of each connected client; it saves and loads
// elements as XML (root MileRoHeader, one Element per element).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Xml;

namespace MileRo
{
    /// <summary>
    /// One element of the store.
    /// </summary>
    public class DCStoredElement
    {
        public int ID;
        public string Type = "";
        public string Name = "";
        public string Comment = "";
        public int ParentID;
        public List<int> Children = new List<int>();
        /// <summary>
        /// The element's own data: one XML element whose name is the element's type.
        /// </summary>
        public string DataXML = "";
        /// <summary>
        /// The attachments, each an XML element "Attachment" with the attributes Name and Application.
        /// </summary>
        public List<string> Attachments = new List<string>();
        public DCMemory Memory;
        public ulong MemorySize;
        public int LockCount;
        public bool ChangeFlag;
        public string OwnerApplication = "";
        /// <summary>
        /// Counters that grow with each change: of anything, of the data (name, comment, data,
        /// attachments), of the memory, of the list of children. The children counter starts at 1,
        /// the status the client gives the root before it has read its children.
        /// </summary>
        public uint ElementStatus, DataStatus, MemoryStatus, ChildrenStatus = 1, ResourcesStatus;
    }

    /// <summary>
    /// What changed on an element.
    /// </summary>
    public enum DCChange
    {
        Data,
        Memory,
        Children
    }

    /// <summary>
    /// The store. All calls are thread safe.
    /// </summary>
    public class DCServer : MarshalByRefObject
    {
        private const string ObjectName = "DCServer";
        /// <summary>
        /// The port of the programs of one checkout: 6669 plus a number from the checkout's folder
        /// (the one holding Microscope.sln above this assembly), so that the programs built in one
        /// folder share a store and those of another folder do not meet them.
        /// </summary>
        public static readonly int DefaultPort = 6669 + (int)(FolderNumber(CheckoutFolder()) % 1000);

        private static string CheckoutFolder()
        {
            string Start = System.IO.Path.GetDirectoryName(typeof(DCServer).Assembly.Location);
            for (DirectoryInfo Dir = new DirectoryInfo(Start); Dir != null; Dir = Dir.Parent)
            {
                if (File.Exists(System.IO.Path.Combine(Dir.FullName, "Microscope.sln")))
                    return Dir.FullName;
            }
            return Start;
        }

        private static uint FolderNumber(string Folder)
        {
            uint Number = 17;
            foreach (char c in Folder)
                Number = Number * 31 + c;
            return Number;
        }

        private static Dictionary<int, DCServer> s_Servers = new Dictionary<int, DCServer>();

        private readonly object m_Lock = new object();
        private Dictionary<int, DCStoredElement> m_Elements = new Dictionary<int, DCStoredElement>();
        private List<CPPDC> m_Clients = new List<CPPDC>();
        private int m_NextID = 1;
        private int m_NextMemory = 1;

        /// <summary>
        /// The folder of the memory files.
        /// </summary>
        private string m_Folder;

        /// <summary>
        /// The ID of the root element, the list of experiments.
        /// </summary>
        public const int RootElementID = 1;

        private DCServer(int Port)
        {
            m_Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DataContainer_" + Port.ToString(CultureInfo.InvariantCulture) + "_" + System.Diagnostics.Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture));
            RemoveFoldersOfEndedServers();
            Directory.CreateDirectory(m_Folder);
            CreateElement("<ExperimentList />", "Experiments", 0, "");
        }

        /// <summary>
        /// The server of the given port in this process, null if this process hosts none.
        /// </summary>
        public static DCServer Find(int Port)
        {
            lock (s_Servers)
            {
                DCServer Server;
                s_Servers.TryGetValue(Port, out Server);
                return Server;
            }
        }

        /// <summary>
        /// The server another process hosts at the given port of this machine, null if none answers.
        /// </summary>
        public static DCServer Connect(int Port)
        {
            RegisterChannel(0);
            try
            {
                DCServer Server = (DCServer)Activator.GetObject(typeof(DCServer), "tcp://127.0.0.1:" + Port.ToString(CultureInfo.InvariantCulture) + "/" + ObjectName);
                Server.Exists(RootElementID);
                return Server;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Starts a server in this process and serves it on 127.0.0.1 at the given port.
        /// </summary>
        public static DCServer Host(int Port)
        {
            lock (s_Servers)
            {
                DCServer Server;
                if (!s_Servers.TryGetValue(Port, out Server))
                {
                    Server = new DCServer(Port);
                    RegisterChannel(Port);
                    RemotingServices.Marshal(Server, ObjectName);
                    s_Servers[Port] = Server;
                }
                return Server;
            }
        }

        private static Dictionary<int, TcpChannel> s_Channels = new Dictionary<int, TcpChannel>();

        /// <summary>
        /// A channel on 127.0.0.1 that listens at the port (0: any free port, for the calls the
        /// server makes back to a client).
        /// </summary>
        private static void RegisterChannel(int Port)
        {
            lock (s_Channels)
            {
                if (s_Channels.ContainsKey(Port) || (Port == 0 && s_Channels.Count > 0))
                    return;
                IDictionary Properties = new Hashtable();
                Properties["name"] = "DataContainer" + Port.ToString(CultureInfo.InvariantCulture);
                Properties["port"] = Port;
                Properties["bindTo"] = "127.0.0.1";
                Properties["machineName"] = "127.0.0.1";
                BinaryServerFormatterSinkProvider ServerProvider = new BinaryServerFormatterSinkProvider();
                ServerProvider.TypeFilterLevel = TypeFilterLevel.Full;
                TcpChannel Channel = new TcpChannel(Properties, new BinaryClientFormatterSinkProvider(), ServerProvider);
                ChannelServices.RegisterChannel(Channel, false);
                s_Channels[Port] = Channel;
            }
        }

        /// <summary>
        /// The server lives as long as its process.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #region Clients and change notification

        public void Connect(CPPDC Client)
        {
            lock (m_Lock)
            {
                // compared by reference: a client of another process is a proxy
                if (!m_Clients.Exists(c => ReferenceEquals(c, Client)))
                    m_Clients.Add(Client);
            }
        }

        public void Disconnect(CPPDC Client)
        {
            lock (m_Lock)
            {
                m_Clients.RemoveAll(c => ReferenceEquals(c, Client));
            }
        }

        /// <summary>
        /// Marks the element and its ancestors as changed and queues the element ID for every
        /// connected client, whose update handler is then called on a worker thread.
        /// </summary>
        private void Changed(int ID, DCChange Change)
        {
            List<CPPDC> Clients;
            lock (m_Lock)
            {
                int Current = ID;
                DCStoredElement Element;
                if (m_Elements.TryGetValue(ID, out Element))
                {
                    Element.ElementStatus++;
                    if (Change == DCChange.Data)
                        Element.DataStatus++;
                    else if (Change == DCChange.Memory)
                        Element.MemoryStatus++;
                    else
                        Element.ChildrenStatus++;
                }
                while (Current != 0 && m_Elements.TryGetValue(Current, out Element))
                {
                    Element.ChangeFlag = true;
                    Current = Element.ParentID;
                }
                Clients = new List<CPPDC>(m_Clients);
            }
            foreach (CPPDC Client in Clients)
            {
                try
                {
                    Client.QueueChange(ID);
                }
                catch (Exception)
                {
                    // the client's process has gone
                    Disconnect(Client);
                }
            }
        }

        #endregion

        #region Elements

        private DCStoredElement Get(int ID)
        {
            DCStoredElement Element;
            if (!m_Elements.TryGetValue(ID, out Element))
                throw new DCException(DCException.DM_ELEMENT_NOT_FOUND);
            return Element;
        }

        public int CreateElement(string DataXML, string Name, int ParentID, string OwnerApplication)
        {
            int ID;
            lock (m_Lock)
            {
                if (ParentID != 0)
                    Get(ParentID);
                DCStoredElement Element = new DCStoredElement();
                ID = Element.ID = m_NextID++;
                Element.DataXML = DataXML;
                Element.Type = TypeOf(DataXML);
                Element.Name = Name ?? "";
                Element.OwnerApplication = OwnerApplication ?? "";
                m_Elements[ID] = Element;
                if (ParentID != 0)
                {
                    Element.ParentID = ParentID;
                    Get(ParentID).Children.Add(ID);
                }
            }
            Changed(ID, DCChange.Data);
            if (ParentID != 0)
                Changed(ParentID, DCChange.Children);
            return ID;
        }

        // The memory files of a server go when its process has ended.
        private static void RemoveFoldersOfEndedServers()
        {
            foreach (string Folder in Directory.GetDirectories(System.IO.Path.GetTempPath(), "DataContainer_*_*"))
            {
                int Pid;
                string Name = System.IO.Path.GetFileName(Folder);
                if (!int.TryParse(Name.Substring(Name.LastIndexOf('_') + 1), out Pid))
                    continue;
                try
                {
                    System.Diagnostics.Process.GetProcessById(Pid).Dispose();
                }
                catch (ArgumentException)
                {
                    try
                    {
                        Directory.Delete(Folder, true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private static string TypeOf(string DataXML)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml(DataXML);
            return Doc.DocumentElement.Name;
        }

        public bool Exists(int ID)
        {
            lock (m_Lock)
                return m_Elements.ContainsKey(ID);
        }

        /// <summary>
        /// Removes the element, its children and their memory.
        /// </summary>
        public void DeleteElement(int ID)
        {
            int ParentID;
            lock (m_Lock)
            {
                DCStoredElement Element = Get(ID);
                ParentID = Element.ParentID;
                DCStoredElement Parent;
                if (ParentID != 0 && m_Elements.TryGetValue(ParentID, out Parent))
                    Parent.Children.Remove(ID);
                Remove(Element);
            }
            if (ParentID != 0)
                Changed(ParentID, DCChange.Children);
        }

        private void Remove(DCStoredElement Element)
        {
            foreach (int Child in Element.Children.ToArray())
            {
                DCStoredElement ChildElement;
                if (m_Elements.TryGetValue(Child, out ChildElement))
                    Remove(ChildElement);
            }
            if (Element.Memory != null)
                Element.Memory.Dispose();
            Element.Memory = null;
            m_Elements.Remove(Element.ID);
        }

        /// <summary>
        /// Moves the element under another parent (0: top level).
        /// </summary>
        public void MoveElement(int ID, int NewParentID)
        {
            int OldParentID;
            lock (m_Lock)
            {
                DCStoredElement Element = Get(ID);
                if (NewParentID != 0)
                {
                    // an element cannot become a child of itself or of its own descendant
                    int Current = NewParentID;
                    while (Current != 0)
                    {
                        if (Current == ID)
                            throw new DCException(DCException.DM_FUNCTION_PARAMETER_NOT_VALID);
                        Current = Get(Current).ParentID;
                    }
                }
                OldParentID = Element.ParentID;
                DCStoredElement OldParent;
                if (Element.ParentID != 0 && m_Elements.TryGetValue(Element.ParentID, out OldParent))
                    OldParent.Children.Remove(ID);
                Element.ParentID = NewParentID;
                if (NewParentID != 0)
                    Get(NewParentID).Children.Add(ID);
            }
            if (OldParentID != 0)
                Changed(OldParentID, DCChange.Children);
            if (NewParentID != 0)
                Changed(NewParentID, DCChange.Children);
        }

        public string GetType(int ID) { lock (m_Lock) return Get(ID).Type; }
        public string GetName(int ID) { lock (m_Lock) return Get(ID).Name; }
        public string GetComment(int ID) { lock (m_Lock) return Get(ID).Comment; }
        public int GetParent(int ID) { lock (m_Lock) return Get(ID).ParentID; }
        public string GetOwnerApplication(int ID) { lock (m_Lock) return Get(ID).OwnerApplication; }
        public int[] GetChildren(int ID) { lock (m_Lock) return Get(ID).Children.ToArray(); }
        public string GetData(int ID) { lock (m_Lock) return Get(ID).DataXML; }

        /// <summary>
        /// The IDs of all elements without a parent.
        /// </summary>
        public int[] GetTopLevelElements()
        {
            lock (m_Lock)
            {
                List<int> Result = new List<int>();
                foreach (DCStoredElement Element in m_Elements.Values)
                    if (Element.ParentID == 0)
                        Result.Add(Element.ID);
                Result.Sort();
                return Result.ToArray();
            }
        }

        public void SetName(int ID, string Name)
        {
            lock (m_Lock) Get(ID).Name = Name ?? "";
            Changed(ID, DCChange.Data);
        }

        public void SetComment(int ID, string Comment)
        {
            lock (m_Lock) Get(ID).Comment = Comment ?? "";
            Changed(ID, DCChange.Data);
        }

        /// <summary>
        /// Replaces the element's data; its type stays.
        /// </summary>
        public void SetData(int ID, string DataXML)
        {
            lock (m_Lock) Get(ID).DataXML = DataXML;
            Changed(ID, DCChange.Data);
        }

        public bool GetChangeFlag(int ID) { lock (m_Lock) return Get(ID).ChangeFlag; }

        /// <summary>
        /// The element's change counters: element, data, memory, children, resources.
        /// </summary>
        public uint[] GetStatus(int ID)
        {
            lock (m_Lock)
            {
                DCStoredElement E = Get(ID);
                return new uint[] { E.ElementStatus, E.DataStatus, E.MemoryStatus, E.ChildrenStatus, E.ResourcesStatus };
            }
        }

        /// <summary>
        /// Clears the change flag of the element and all its descendants.
        /// </summary>
        public void ResetChangeFlagRecursive(int ID)
        {
            lock (m_Lock)
            {
                DCStoredElement Element = Get(ID);
                Element.ChangeFlag = false;
                foreach (int Child in Element.Children)
                    ResetChangeFlagRecursive(Child);
            }
        }

        #endregion

        #region Attachments

        public string[] GetAttachments(int ID) { lock (m_Lock) return Get(ID).Attachments.ToArray(); }

        /// <summary>
        /// Adds the attachment or replaces the one of the same name and application.
        /// </summary>
        public void SetAttachment(int ID, string AttachmentXML)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml(AttachmentXML);
            string Name = Doc.DocumentElement.GetAttribute("Name");
            string Application = Doc.DocumentElement.GetAttribute("Application");
            lock (m_Lock)
            {
                DCStoredElement Element = Get(ID);
                int Index = FindAttachment(Element, Name, Application);
                if (Index >= 0)
                    Element.Attachments[Index] = AttachmentXML;
                else
                    Element.Attachments.Add(AttachmentXML);
            }
            Changed(ID, DCChange.Data);
        }

        public bool RemoveAttachment(int ID, string Name, string Application)
        {
            bool bRemoved = false;
            lock (m_Lock)
            {
                DCStoredElement Element = Get(ID);
                int Index = FindAttachment(Element, Name, Application);
                if (Index >= 0)
                {
                    Element.Attachments.RemoveAt(Index);
                    bRemoved = true;
                }
            }
            if (bRemoved)
                Changed(ID, DCChange.Data);
            return bRemoved;
        }

        private static int FindAttachment(DCStoredElement Element, string Name, string Application)
        {
            for (int i = 0; i < Element.Attachments.Count; i++)
            {
                XmlDocument Doc = new XmlDocument();
                Doc.LoadXml(Element.Attachments[i]);
                if (Doc.DocumentElement.GetAttribute("Name") == Name && Doc.DocumentElement.GetAttribute("Application") == Application)
                    return i;
            }
            return -1;
        }

        #endregion

        #region Memory

        /// <summary>
        /// Gives the element a zeroed memory block of the given size (replacing an older one).
        /// </summary>
        public void AllocMemory(int ID, ulong Size)
        {
            lock (m_Lock)
            {
                DCStoredElement Element = Get(ID);
                if (Element.LockCount > 0)
                    throw new DCException(DCException.DM_MEMORY_LOCKED);
                if (Element.Memory != null)
                    Element.Memory.Dispose();
                Element.Memory = DCMemory.Create(System.IO.Path.Combine(m_Folder, ID.ToString(CultureInfo.InvariantCulture) + "_" + (m_NextMemory++).ToString(CultureInfo.InvariantCulture) + ".mem"), Size);
                Element.MemorySize = Size;
            }
        }

        /// <summary>
        /// The element's memory in the server's process; IntPtr.Zero if it has none.
        /// </summary>
        public IntPtr GetMemory(int ID)
        {
            lock (m_Lock)
            {
                DCStoredElement Element = Get(ID);
                return Element.Memory == null ? IntPtr.Zero : Element.Memory.Pointer;
            }
        }

        /// <summary>
        /// The file that holds the element's memory (for clients in other processes); null if it has none.
        /// </summary>
        public string GetMemoryFile(int ID)
        {
            lock (m_Lock)
            {
                DCStoredElement Element = Get(ID);
                return Element.Memory == null ? null : Element.Memory.Path;
            }
        }
        public ulong GetMemorySize(int ID) { lock (m_Lock) return Get(ID).MemorySize; }

        /// <summary>
        /// Called when a client ends a write access: the element counts as changed.
        /// </summary>
        public void MemoryWritten(int ID)
        {
            Changed(ID, DCChange.Memory);
        }

        public void LockMemory(int ID) { lock (m_Lock) Get(ID).LockCount++; }

        public void UnlockMemory(int ID)
        {
            lock (m_Lock)
            {
                DCStoredElement Element;
                if (m_Elements.TryGetValue(ID, out Element) && Element.LockCount > 0)
                    Element.LockCount--;
            }
        }

        #endregion

        #region Save and load

        /// <summary>
        /// The element (and, if bRecursive, its descendants) as XML: root MileRoHeader, then one
        /// Element holding the element's data, its attachments, its memory (bWithMemory) and
        /// its children.
        /// </summary>
        public string SaveElementToXML(int ID, bool bRecursive, bool bWithMemory)
        {
            XmlDocument Doc = new XmlDocument();
            XmlElement Root = Doc.CreateElement("MileRoHeader");
            Root.SetAttribute("Version", "1");
            Doc.AppendChild(Root);
            lock (m_Lock)
                Root.AppendChild(WriteElement(Doc, Get(ID), bRecursive, bWithMemory));
            return Doc.OuterXml;
        }

        private XmlElement WriteElement(XmlDocument Doc, DCStoredElement Element, bool bRecursive, bool bWithMemory)
        {
            XmlElement Node = Doc.CreateElement("Element");
            Node.SetAttribute("Name", Element.Name);
            Node.SetAttribute("Comment", Element.Comment);
            Node.SetAttribute("ElementID", Element.ID.ToString(CultureInfo.InvariantCulture));
            Node.SetAttribute("OwnerApplication", Element.OwnerApplication);
            Node.AppendChild(Import(Doc, Element.DataXML));
            foreach (string Attachment in Element.Attachments)
                Node.AppendChild(Import(Doc, Attachment));
            if (bWithMemory && Element.Memory != null)
            {
                XmlElement Memory = Doc.CreateElement("Memory");
                Memory.SetAttribute("Size", Element.MemorySize.ToString(CultureInfo.InvariantCulture));
                byte[] Bytes = new byte[Element.MemorySize];
                Marshal.Copy(Element.Memory.Pointer, Bytes, 0, Bytes.Length);
                Memory.InnerText = Convert.ToBase64String(Bytes);
                Node.AppendChild(Memory);
            }
            if (bRecursive && Element.Children.Count > 0)
            {
                XmlElement Children = Doc.CreateElement("Children");
                foreach (int Child in Element.Children)
                    Children.AppendChild(WriteElement(Doc, Get(Child), true, bWithMemory));
                Node.AppendChild(Children);
            }
            return Node;
        }

        private static XmlNode Import(XmlDocument Doc, string XML)
        {
            XmlDocument Part = new XmlDocument();
            Part.LoadXml(XML);
            return Doc.ImportNode(Part.DocumentElement, true);
        }

        /// <summary>
        /// Creates the elements an XML from SaveElementToXML describes, under the given parent
        /// (0: top level), with new IDs. Returns the ID of the top element.
        /// </summary>
        public int LoadElementFromXML(string XML, int ParentID, string OwnerApplication)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.XmlResolver = null;
            Doc.LoadXml(XML);
            if (Doc.DocumentElement.Name != "MileRoHeader")
                throw new DCException(DCException.DM_WRONG_FILE_FORMAT);
            XmlElement Top = Doc.DocumentElement["Element"];
            if (Top == null)
                throw new DCException(DCException.DM_WRONG_FILE_FORMAT);
            return ReadElement(Top, ParentID, OwnerApplication);
        }

        private int ReadElement(XmlElement Node, int ParentID, string OwnerApplication)
        {
            XmlElement Data = null;
            foreach (XmlNode Child in Node.ChildNodes)
            {
                if (Child is XmlElement && Child.Name != "Attachment" && Child.Name != "Memory" && Child.Name != "Children")
                {
                    Data = (XmlElement)Child;
                    break;
                }
            }
            if (Data == null)
                throw new DCException(DCException.DM_WRONG_FILE_FORMAT);
            int ID = CreateElement(Data.OuterXml, Node.GetAttribute("Name"), ParentID, OwnerApplication);
            SetComment(ID, Node.GetAttribute("Comment"));
            foreach (XmlNode Child in Node.ChildNodes)
            {
                if (Child.Name == "Attachment")
                    SetAttachment(ID, Child.OuterXml);
                else if (Child.Name == "Memory")
                {
                    byte[] Bytes = Convert.FromBase64String(Child.InnerText);
                    AllocMemory(ID, (ulong)Bytes.Length);
                    Marshal.Copy(Bytes, 0, GetMemory(ID), Bytes.Length);
                }
            }
            XmlElement Children = Node["Children"];
            if (Children != null)
            {
                foreach (XmlNode Child in Children.ChildNodes)
                    if (Child.Name == "Element")
                        ReadElement((XmlElement)Child, ID, OwnerApplication);
            }
            lock (m_Lock)
                Get(ID).ChangeFlag = false;
            return ID;
        }

        #endregion
    }

    /// <summary>
    /// An error of the data container; the code is one of the DM_ constants.
    /// </summary>
    [Serializable]
    public class DCException : Exception
    {
        public const int DM_ELEMENT_NOT_FOUND = 1;
        public const int DM_FUNCTION_PARAMETER_NOT_VALID = 2;
        public const int DM_NOT_AN_EVEN_NUMBER_OF_POWERLIMITS = 3;
        public const int DM_MEMORY_LOCKED = 4;
        public const int DM_WRONG_FILE_FORMAT = 5;
        public const int DM_NOT_CONNECTED = 6;
        public const int DM_FILE_ERROR = 7;

        private int m_ErrorCode;

        public DCException(int ErrorCode)
        {
            m_ErrorCode = ErrorCode;
        }

        protected DCException(SerializationInfo Info, StreamingContext Context)
            : base(Info, Context)
        {
            m_ErrorCode = Info.GetInt32("ErrorCode");
        }

        public override void GetObjectData(SerializationInfo Info, StreamingContext Context)
        {
            base.GetObjectData(Info, Context);
            Info.AddValue("ErrorCode", m_ErrorCode);
        }

        public int ErrorCode
        {
            get { return m_ErrorCode; }
        }
    }
}
