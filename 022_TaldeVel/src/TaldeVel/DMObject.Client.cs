using System;
using System.Collections;
using System.Xml;
using MileRo;

namespace TaldeVel
{
    /// <summary>
    /// The state counters of an element; each grows when the element's part of that name changes.
    /// </summary>
    public struct DMStatus
    {
        public UInt32 Element;
        public UInt32 Data;
        public UInt32 Memory;
        public UInt32 Children;
        public UInt32 Resources;

        public override string ToString()
        {
            return string.Format("Element {0}, Data {1}, Memory {2}, Children {3}", Element, Data, Memory, Children);
        }
    }

    /// <summary>
    /// What a parent knows about one child without opening it.
    /// </summary>
    public struct DMObjectChildInfo
    {
        public int ElementID;
        public string Name;
        public UInt64 MemorySize;
        public UInt32 ElementStatus;
        public UInt32 DataStatus;
        public UInt32 MemoryStatus;
        public UInt32 ChildrenStatus;
        public UInt32 ResourcesStatus;
    }

    /// <summary>
    /// The half of DMObject that talks to the native client.
    /// </summary>
    public partial class DMObject
    {
        /// <summary>
        /// The XML tag name of plain elements.
        /// </summary>
        internal const string XMLTagName = "Element";

        //////////////////////////////////////////////////////////////////////////////////////
        // The server of the shared client
        internal static DCServer Server
        {
            get { return DataContainerClient.CurrentClient.Server; }
        }

        //////////////////////////////////////////////////////////////////////////////////////
        // C++ Destructor: the element handle is owned by the client, which frees it at the end of
        // the session, so there is nothing to release here.
        protected void Dtor()
        {
            m_bDisposed = true;
        }

        //////////////////////////////////////////////////////////////////////////////////////
        public int GetElementID()
        {
            unsafe
            {
                CDCObject* pElement = DMObjectHelper.GetDCObject(m_pElementRef);
                if (pElement == null)
                    throw new DMException(DMExceptionIDs.DM_ELEMENT_NOT_FOUND);
                return pElement->m_ElementID;
            }
        }

        //////////////////////////////////////////////////////////////////////////////////////
        // Creates a new element from its data XML under the given parent (0: top level) and
        // returns the wrapper the factory builds for it.
        internal static DMObject CreateElement(string DataXML, string Name, int ParentID)
        {
            DataContainerClient Client = DataContainerClient.Instance();
            if (Client == null)
                throw new DMException(DMExceptionIDs.DM_NOT_CONNECTED);
            int ID = DataContainerClient.Call(() => Client.Client.Server.CreateElement(DataXML, Name, ParentID, Client.Client.ApplicationName));
            return Client.GetFactory().GetElement(ID);
        }

        // The element's data XML as a document.
        internal XmlDocument GetDataDocument()
        {
            int ID = GetElementID();
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml(DataContainerClient.Call(() => Server.GetData(ID)));
            return Doc;
        }

        internal void SetDataDocument(XmlDocument Doc)
        {
            int ID = GetElementID();
            DataContainerClient.Call(() => Server.SetData(ID, Doc.OuterXml));
        }

        //////////////////////////////////////////////////////////////////////////////////////
        public string GetName()
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.GetName(ID));
        }

        public void SetName(string Name)
        {
            int ID = GetElementID();
            DataContainerClient.Call(() => Server.SetName(ID, Name));
        }

        public string GetComment()
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.GetComment(ID));
        }

        public void SetComment(string Comment)
        {
            int ID = GetElementID();
            DataContainerClient.Call(() => Server.SetComment(ID, Comment));
        }

        public string GetOwnerApplicationName()
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.GetOwnerApplication(ID));
        }

        //////////////////////////////////////////////////////////////////////////////////////
        // Children
        public int GetNumberOfChildren()
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.GetChildren(ID)).Length;
        }

        public DMObject GetChild(int Index)
        {
            int ID = GetElementID();
            int[] Children = DataContainerClient.Call(() => Server.GetChildren(ID));
            if (Index < 0 || Index >= Children.Length)
                throw new DMException(DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID);
            return m_Factory.GetElement(Children[Index]);
        }

        /// <summary>
        /// The children as wrappers, in their order.
        /// </summary>
        public virtual ArrayList GetChildren()
        {
            int ID = GetElementID();
            ArrayList Result = new ArrayList();
            foreach (int Child in DataContainerClient.Call(() => Server.GetChildren(ID)))
                Result.Add(m_Factory.GetElement(Child));
            return Result;
        }

        /// <summary>
        /// A DMObjectChildInfo for each child, in their order.
        /// </summary>
        public ArrayList GetChildrenInfo()
        {
            return GetChildrenInfo(GetElementID());
        }

        public static ArrayList GetChildrenInfo(int ElementID)
        {
            DCServer S = Server;
            ArrayList Result = new ArrayList();
            foreach (int Child in DataContainerClient.Call(() => S.GetChildren(ElementID)))
            {
                uint[] Status = DataContainerClient.Call(() => S.GetStatus(Child));
                DMObjectChildInfo Info = new DMObjectChildInfo();
                Info.ElementID = Child;
                Info.Name = S.GetName(Child);
                Info.MemorySize = GetMemorySizeRecursive(S, Child);
                Info.ElementStatus = Status[0];
                Info.DataStatus = Status[1];
                Info.MemoryStatus = Status[2];
                Info.ChildrenStatus = Status[3];
                Info.ResourcesStatus = Status[4];
                Result.Add(Info);
            }
            return Result;
        }

        // Memory of the element and all its descendants.
        private static UInt64 GetMemorySizeRecursive(DCServer S, int ElementID)
        {
            UInt64 Size = S.GetMemorySize(ElementID);
            foreach (int Child in S.GetChildren(ElementID))
                Size += GetMemorySizeRecursive(S, Child);
            return Size;
        }

        /// <summary>
        /// Moves the element under this one; false if that would put an element under itself.
        /// </summary>
        public virtual bool AddChild(DMObject Child)
        {
            int ID = GetElementID();
            int ChildID = Child.GetElementID();
            try
            {
                Server.MoveElement(ChildID, ID);
            }
            catch (DCException e)
            {
                if (e.ErrorCode == DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID)
                    return false;
                throw new DMException(e.ErrorCode);
            }
            return true;
        }

        /// <summary>
        /// The parent element, null for a top-level element.
        /// </summary>
        public DMObject GetParentElement()
        {
            int ID = GetElementID();
            int ParentID = DataContainerClient.Call(() => Server.GetParent(ID));
            if (ParentID == 0)
                return null;
            return m_Factory.GetElement(ParentID);
        }

        /// <summary>
        /// Removes the element and its children from the container.
        /// </summary>
        public void Delete()
        {
            int ID = GetElementID();
            DataContainerClient.Call(() => Server.DeleteElement(ID));
        }

        /// <summary>
        /// A copy of the element at the top level (with its descendants if bRecursive), memory
        /// included, as a new element of this application.
        /// </summary>
        public DMObject Clone(bool bRecursive)
        {
            int ID = GetElementID();
            DataContainerClient Client = DataContainerClient.Instance();
            if (Client == null)
                throw new DMException(DMExceptionIDs.DM_NOT_CONNECTED);
            string XML = DataContainerClient.Call(() => Server.SaveElementToXML(ID, bRecursive, true));
            int NewID = DataContainerClient.Call(() => Server.LoadElementFromXML(XML, 0, Client.Client.ApplicationName));
            return m_Factory.GetElement(NewID);
        }

        //////////////////////////////////////////////////////////////////////////////////////
        // State
        public DMStatus Status
        {
            get
            {
                int ID = GetElementID();
                uint[] Counters = DataContainerClient.Call(() => Server.GetStatus(ID));
                DMStatus Result = new DMStatus();
                Result.Element = Counters[0];
                Result.Data = Counters[1];
                Result.Memory = Counters[2];
                Result.Children = Counters[3];
                Result.Resources = Counters[4];
                return Result;
            }
        }

        /// <summary>
        /// True if the element or one of its descendants changed since the last reset (or load).
        /// </summary>
        public bool GetChangeFlagRecursive()
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.GetChangeFlag(ID));
        }

        public void ResetChangeFlagRecursive()
        {
            int ID = GetElementID();
            DataContainerClient.Call(() => Server.ResetChangeFlagRecursive(ID));
        }

        //////////////////////////////////////////////////////////////////////////////////////
        // Attachments

        /// <summary>
        /// The element as XML: a root holding one Element with the element's data and its
        /// Attachment nodes.
        /// </summary>
        public string GetXMLAsString()
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.SaveElementToXML(ID, false, false));
        }

        /// <summary>
        /// Stores the attachment's XML; an attachment of the same name and application is
        /// replaced only if bOverwrite is set (otherwise false is returned).
        /// </summary>
        public bool SetAttachment(DMAttachment Attachment, bool bOverwrite)
        {
            if (Attachment == null || Attachment.Name == null || Attachment.Application == null)
                return false;
            if (!bOverwrite && HasAttachment(Attachment.Name, Attachment.Application))
                return false;
            XmlElement Content = Attachment.ToXML();
            if (Content == null)
                return false;
            XmlDocument Doc = new XmlDocument();
            XmlElement Node = Doc.CreateElement("Attachment");
            Node.SetAttribute("Name", Attachment.Name);
            Node.SetAttribute("Application", Attachment.Application);
            if (Content.Name == "Attachment")
            {
                foreach (XmlAttribute Attribute in Content.Attributes)
                    if (Attribute.Name != "Name" && Attribute.Name != "Application")
                        Node.SetAttribute(Attribute.Name, Attribute.Value);
                foreach (XmlNode Child in Content.ChildNodes)
                    Node.AppendChild(Doc.ImportNode(Child, true));
            }
            else
                Node.AppendChild(Doc.ImportNode(Content, true));
            int ID = GetElementID();
            DataContainerClient.Call(() => Server.SetAttachment(ID, Node.OuterXml));
            return true;
        }

        public bool RemoveAttachment(string AttachmentName, string ApplicationName)
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.RemoveAttachment(ID, AttachmentName, ApplicationName));
        }

        /// <summary>
        /// Copies all attachments of this element to another one, replacing those of the same name.
        /// </summary>
        public bool CopyAttachmentsTo(DMObject Destination)
        {
            if (Destination == null)
                return false;
            int ID = GetElementID();
            int DestinationID = Destination.GetElementID();
            foreach (string Attachment in DataContainerClient.Call(() => Server.GetAttachments(ID)))
                DataContainerClient.Call(() => Server.SetAttachment(DestinationID, Attachment));
            return true;
        }
    }
}
