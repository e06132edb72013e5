using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace TaldeVel
{
    /// <summary>
    /// The half of DMException that describes the error codes.
    /// </summary>
    public partial class DMException
    {
        /// <summary>
        /// A text for the error code.
        /// </summary>
        public string GetDescription()
        {
            switch (m_ErrorCode)
            {
                case DMExceptionIDs.DM_ELEMENT_NOT_FOUND: return "The element does not exist in the Data Container.";
                case DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID: return "A function parameter is not valid.";
                case DMExceptionIDs.DM_NOT_AN_EVEN_NUMBER_OF_POWERLIMITS: return "The power limits are not given in pairs.";
                case DMExceptionIDs.DM_MEMORY_LOCKED: return "The image memory is locked.";
                case DMExceptionIDs.DM_WRONG_FILE_FORMAT: return "The data has the wrong format.";
                case DMExceptionIDs.DM_NOT_CONNECTED: return "There is no connection to the Data Container.";
                case DMExceptionIDs.DM_FILE_ERROR: return "A file or folder cannot be used.";
                case DMExceptionIDs.DM_NONE_OF_ALLOWED_VALUES: return "The value is none of the allowed values.";
                case DMExceptionIDs.DM_WRONG_ELEMENT_TYPE: return "The element has the wrong type.";
                default: return "Data Container error " + m_ErrorCode.ToString(CultureInfo.InvariantCulture) + ".";
            }
        }
    }

    /// <summary>
    /// The half of DMExperiment that talks to the native client.
    /// </summary>
    public partial class DMExperiment
    {
        internal new const string XMLTagName = "Experiment";

        /// <summary>
        /// Creates an experiment in the list of experiments (element 1).
        /// </summary>
        public static DMExperiment CreateNewExperiment(string Name)
        {
            return CreateElement("<" + XMLTagName + " Path=\"\" IsSaved=\"0\" />", Name, MileRo.DCServer.RootElementID) as DMExperiment;
        }

        /// <summary>
        /// The experiment the element belongs to (the element itself if it is one), null if none.
        /// </summary>
        public static DMExperiment GetParentExperiment(DMObject Element)
        {
            DMObject Current = Element;
            while (Current != null && !(Current is DMExperiment))
                Current = Current.GetParentElement();
            return Current as DMExperiment;
        }

        /// <summary>
        /// The file the experiment was last saved to or loaded from, empty if none. Once the
        /// experiment is renamed, the file of the new name in the same folder: the part of the
        /// file name that was the experiment's name is replaced, the rest (".lif") stays.
        /// </summary>
        public string GetPath()
        {
            XmlElement Data = GetDataDocument().DocumentElement;
            string Path = Data.GetAttribute("Path");
            string PathName = Data.GetAttribute("PathName");
            string CurrentName = Name;
            if (Path.Length == 0 || PathName == CurrentName)
                return Path;
            int Start = Math.Max(Path.LastIndexOf('/'), Path.LastIndexOf('\\')) + 1;
            string FileName = Path.Substring(Start);
            string Rest = FileName.StartsWith(PathName, StringComparison.Ordinal) && PathName.Length > 0
                ? FileName.Substring(PathName.Length) : System.IO.Path.GetExtension(FileName);
            return Path.Substring(0, Start) + CurrentName + Rest;
        }

        /// <summary>
        /// Sets the file under the experiment's current name.
        /// </summary>
        public void SetPath(string Path)
        {
            XmlDocument Doc = GetDataDocument();
            Doc.DocumentElement.SetAttribute("Path", Path ?? "");
            Doc.DocumentElement.SetAttribute("PathName", Name);
            SetDataDocument(Doc);
        }

        /// <summary>
        /// True once the experiment has been saved to (or loaded from) a file.
        /// </summary>
        public bool GetIsSavedFlag()
        {
            return GetDataDocument().DocumentElement.GetAttribute("IsSaved") == "1";
        }

        internal void SetIsSavedFlag(bool bSaved)
        {
            XmlDocument Doc = GetDataDocument();
            Doc.DocumentElement.SetAttribute("IsSaved", bSaved ? "1" : "0");
            SetDataDocument(Doc);
        }
    }

    /// <summary>
    /// The half of DMCollection that talks to the native client.
    /// </summary>
    public partial class DMCollection
    {
        internal new const string XMLTagName = "Collection";

        /// <summary>
        /// Creates a top-level collection; ChildTypeTest says which children it takes.
        /// </summary>
        public static DMCollection CreateNewCollection(string Name, EDMObjectChildTypeTest ChildTypeTest)
        {
            return CreateElement("<" + XMLTagName + " ChildTypeTest=\"" + ((int)ChildTypeTest).ToString(CultureInfo.InvariantCulture) + "\" />", Name, 0) as DMCollection;
        }
    }

    /// <summary>
    /// An element holding named entries (bool, integers, double, string, XML) that several
    /// programs read and write; entries are written through to the container at once.
    /// </summary>
    public class DMSubject : DMObject
    {
        internal new const string XMLTagName = "Subject";

        #region Constructor

        public DMSubject(CPPDCObjectRef pElementRef)
            : base(pElementRef)
        {
        }

        #endregion

        #region Create

        /// <summary>
        /// Creates a top-level subject without entries.
        /// </summary>
        public static DMSubject CreateNewSubject(string Name)
        {
            return CreateElement("<" + XMLTagName + " />", Name, 0) as DMSubject;
        }

        #endregion

        #region Entries

        // The entry node of the given name, null if there is none.
        private static XmlElement FindEntry(XmlDocument Doc, string Name)
        {
            foreach (XmlNode Node in Doc.DocumentElement.ChildNodes)
            {
                XmlElement Entry = Node as XmlElement;
                if (Entry != null && Entry.Name == "Entry" && Entry.GetAttribute("Name") == Name)
                    return Entry;
            }
            return null;
        }

        private void SetValue(string Name, string Type, string Value)
        {
            XmlDocument Doc = GetDataDocument();
            XmlElement Entry = FindEntry(Doc, Name);
            if (Entry == null)
            {
                Entry = Doc.CreateElement("Entry");
                Entry.SetAttribute("Name", Name);
                Doc.DocumentElement.AppendChild(Entry);
            }
            Entry.SetAttribute("Type", Type);
            Entry.InnerText = Value;
            SetDataDocument(Doc);
        }

        // The text of the entry, null if there is none or it has another type.
        private string GetValue(string Name, string Type)
        {
            XmlElement Entry = FindEntry(GetDataDocument(), Name);
            if (Entry == null || Entry.GetAttribute("Type") != Type)
                return null;
            return Entry.InnerText;
        }

        public void SetEntry(string Name, bool Value) { SetValue(Name, "bool", Value ? "1" : "0"); }
        public void SetEntry(string Name, int Value) { SetValue(Name, "int", Value.ToString(CultureInfo.InvariantCulture)); }
        public void SetEntry(string Name, uint Value) { SetValue(Name, "uint", Value.ToString(CultureInfo.InvariantCulture)); }
        public void SetEntry(string Name, ulong Value) { SetValue(Name, "ulong", Value.ToString(CultureInfo.InvariantCulture)); }
        public void SetEntry(string Name, double Value) { SetValue(Name, "double", Value.ToString("R", CultureInfo.InvariantCulture)); }
        public void SetEntry(string Name, string Value) { SetValue(Name, "string", Value ?? ""); }

        /// <summary>
        /// False (and Value unchanged) if there is no entry of that name and type.
        /// </summary>
        public bool GetEntry(string Name, out bool Value)
        {
            string Text = GetValue(Name, "bool");
            Value = Text == "1";
            return Text != null;
        }

        public bool GetEntry(string Name, out int Value)
        {
            string Text = GetValue(Name, "int");
            Value = Text == null ? 0 : int.Parse(Text, CultureInfo.InvariantCulture);
            return Text != null;
        }

        public bool GetEntry(string Name, out uint Value)
        {
            string Text = GetValue(Name, "uint");
            Value = Text == null ? 0 : uint.Parse(Text, CultureInfo.InvariantCulture);
            return Text != null;
        }

        public bool GetEntry(string Name, out ulong Value)
        {
            string Text = GetValue(Name, "ulong");
            Value = Text == null ? 0 : ulong.Parse(Text, CultureInfo.InvariantCulture);
            return Text != null;
        }

        public bool GetEntry(string Name, out double Value)
        {
            string Text = GetValue(Name, "double");
            Value = Text == null ? 0.0 : double.Parse(Text, CultureInfo.InvariantCulture);
            return Text != null;
        }

        public bool GetEntry(string Name, out string Value)
        {
            Value = GetValue(Name, "string");
            return Value != null;
        }

        /// <summary>
        /// Stores a copy of the XML element as the entry.
        /// </summary>
        public void SetXMLEntry(string Name, XmlElement Value)
        {
            XmlDocument Doc = GetDataDocument();
            XmlElement Entry = FindEntry(Doc, Name);
            if (Entry == null)
            {
                Entry = Doc.CreateElement("Entry");
                Entry.SetAttribute("Name", Name);
                Doc.DocumentElement.AppendChild(Entry);
            }
            Entry.SetAttribute("Type", "xml");
            Entry.InnerXml = "";
            Entry.AppendChild(Doc.ImportNode(Value, true));
            SetDataDocument(Doc);
        }

        /// <summary>
        /// A copy of the XML element stored as the entry; false if there is none.
        /// </summary>
        public bool GetXMLEntry(string Name, out XmlElement Value)
        {
            Value = null;
            XmlElement Entry = FindEntry(GetDataDocument(), Name);
            if (Entry == null || Entry.GetAttribute("Type") != "xml")
                return false;
            Value = Entry.FirstChild as XmlElement;
            return Value != null;
        }

        /// <summary>
        /// Tells the readers of the subject that a set of entries is complete: the subject is
        /// reported as changed once more.
        /// </summary>
        public void Submit()
        {
            SetDataDocument(GetDataDocument());
        }

        #endregion
    }

    /// <summary>
    /// What is read from a GIST event list.
    /// </summary>
    public interface IGISTEventList
    {
        DMGISTEventListDescription GetGISTEventListDescription();
        UInt64 GetMemorySize();
    }

    /// <summary>
    /// One event of a GIST event list.
    /// </summary>
    public interface IGISTEvent
    {
        DMGISTEventList Parent { get; }
    }

    public partial class DMGISTEventListDescription
    {
        /// <summary>
        /// A description without events, columns or sources.
        /// </summary>
        public DMGISTEventListDescription()
        {
            m_LASAFVersion = "";
            m_CreationDate = "";
            m_ColumnDescList = new ArrayList();
            m_SourceDataDescList = new ArrayList();
        }

        internal DMGISTEventListDescription(ulong NumberOfEvents)
            : this()
        {
            m_ullNumberOfEvents = NumberOfEvents;
        }
    }

    /// <summary>
    /// The half of DMGISTEventList that talks to the native client. The events lie in the
    /// element's memory, one GISTEventEntry each.
    /// </summary>
    public partial class DMGISTEventList
    {
        internal new const string XMLTagName = "GISTEventList";

        private static readonly int EntrySize = Marshal.SizeOf(typeof(GISTEventEntry));

        public UInt64 GetMemorySize()
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.GetMemorySize(ID));
        }

        private UInt64 NumberOfEvents
        {
            get { return GetMemorySize() / (UInt64)EntrySize; }
        }

        /// <summary>
        /// The description; the number of events is counted from the memory.
        /// </summary>
        public DMGISTEventListDescription GetGISTEventListDescription()
        {
            return new DMGISTEventListDescription(NumberOfEvents);
        }

        /// <summary>
        /// All events, in their order.
        /// </summary>
        public List<GISTEventEntry> GetGISTEvents()
        {
            List<GISTEventEntry> Result = new List<GISTEventEntry>();
            UInt64 Count = NumberOfEvents;
            using (MemoryAccess Memory = MemoryAccess.Create(GetElementID(), 0, 0, false))
            {
                for (UInt64 i = 0; Memory != null && i < Count; i++)
                    Result.Add(ReadEvent(Memory, i));
            }
            return Result;
        }

        public GISTEventEntry GetSingleGISTEvent(UInt64 Index)
        {
            if (Index >= NumberOfEvents)
                throw new DMException(DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID);
            using (MemoryAccess Memory = MemoryAccess.Create(GetElementID(), 0, 0, false))
                return ReadEvent(Memory, Index);
        }

        private static unsafe GISTEventEntry ReadEvent(MemoryAccess Memory, UInt64 Index)
        {
            return *(GISTEventEntry*)((byte*)Memory.GetMemoryPtr() + Index * (UInt64)EntrySize);
        }

        /// <summary>
        /// The x and y positions (in pairs) of the events of one frame. The search starts at
        /// LastFoundFramePos, which is then set to the first event after the frame, so that
        /// frames read in order are found without searching from the start.
        /// </summary>
        public List<double> GetAnalyseGISTEvents(UInt64 FrameID, ref UInt64 LastFoundFramePos)
        {
            List<double> Result = new List<double>();
            List<GISTEventEntry> Events = GetGISTEvents();
            UInt64 Start = LastFoundFramePos;
            if (Start >= (UInt64)Events.Count || (Start > 0 && Events[(int)Start - 1].frameID >= FrameID))
                Start = 0;
            UInt64 i;
            for (i = Start; i < (UInt64)Events.Count; i++)
            {
                GISTEventEntry Event = Events[(int)i];
                if (Event.frameID == FrameID)
                {
                    Result.Add(Event.positionX);
                    Result.Add(Event.positionY);
                }
                else if (Event.frameID > FrameID && Result.Count > 0)
                    break;
            }
            LastFoundFramePos = i;
            return Result;
        }

        /// <summary>
        /// Writes the events to a file: raw entries if bBinary, else one tab-separated line per
        /// event under a header line.
        /// </summary>
        public void SaveInArnosFormat(string FileName, bool bBinary)
        {
            List<GISTEventEntry> Events = GetGISTEvents();
            if (bBinary)
            {
                using (BinaryWriter Writer = new BinaryWriter(File.Create(FileName)))
                {
                    foreach (GISTEventEntry Event in Events)
                    {
                        Writer.Write(Event.frameID);
                        Writer.Write(Event.photonCount);
                        Writer.Write(Event.positionX);
                        Writer.Write(Event.positionY);
                    }
                }
            }
            else
            {
                using (StreamWriter Writer = new StreamWriter(FileName))
                {
                    Writer.WriteLine("FrameID\tPhotonCount\tPositionX\tPositionY");
                    foreach (GISTEventEntry Event in Events)
                        Writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}\t{3}", Event.frameID, Event.photonCount, Event.positionX, Event.positionY));
                }
            }
        }
    }

    public partial class WrapperTools
    {
        /// <summary>
        /// The characters of a native string.
        /// </summary>
        public unsafe static char* DCStringToString(MileRo.CDCString* DCString)
        {
            return CPPDCString.DCStringToCharSZ(DCString);
        }
    }

    /// <summary>
    /// The half of GISTEvent that talks to the native client.
    /// </summary>
    public partial class GISTEvent
    {
        // Releases the event's reference to the list.
        private void vx()
        {
            m_pGISTEventListRef = null;
        }
    }
}
