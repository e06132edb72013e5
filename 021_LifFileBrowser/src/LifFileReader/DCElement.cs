using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using TaldeVel;

namespace LifFileReader
{
    /// <summary>
    /// One element of a .lif file (experiment, collection, image ...) as its header describes
    /// it: name, type, comment, image description, memory size, time stamps and children.
    /// </summary>
    public class DCElement
    {
        private LifReader m_Reader;
        private DCElement m_Parent;
        private XmlElement m_Node;
        private XmlElement m_Data = null;
        private int m_Index;
        private List<DCElement> m_Children = new List<DCElement>();
        private DMImageDescription m_ImageDescription = null;
        private UInt64 m_MemorySize = 0;
        private bool m_DoLoad = false;
        private int m_LastLoadedDataContainerID = 0;

        public event LifReader.FrameReadyHandler FrameReady;

        /// <summary>
        /// Builds the element and its children from its Element node; All collects every element
        /// in document order (the index of an element there is its position in the file).
        /// </summary>
        internal DCElement(LifReader Reader, DCElement Parent, XmlElement Node, List<DCElement> All)
        {
            m_Reader = Reader;
            m_Parent = Parent;
            m_Node = Node;
            m_Index = All.Count;
            All.Add(this);

            foreach (XmlNode Child in Node.ChildNodes)
            {
                if (Child is XmlElement && Child.Name != "Attachment" && Child.Name != "Memory" && Child.Name != "Children")
                {
                    m_Data = (XmlElement)Child;
                    break;
                }
            }
            if (m_Data != null && m_Data["ImageDescription"] != null)
            {
                m_ImageDescription = ReadImageDescription(m_Data["ImageDescription"]);
            }
            if (Node["Memory"] != null)
            {
                m_MemorySize = UInt64.Parse(Node["Memory"].GetAttribute("Size"), CultureInfo.InvariantCulture);
            }
            if (Node["Children"] != null)
            {
                foreach (XmlNode Child in Node["Children"].ChildNodes)
                {
                    if (Child.Name == "Element")
                    {
                        m_Children.Add(new DCElement(Reader, this, (XmlElement)Child, All));
                    }
                }
            }
        }

        // The description as DMImage writes it into the element's data.
        private static DMImageDescription ReadImageDescription(XmlElement Root)
        {
            DMImageDescription Description = new DMImageDescription();
            foreach (XmlElement Node in Root["Dimensions"].GetElementsByTagName("DimensionDescription"))
            {
                DMDimensionDescription Dim = new DMDimensionDescription();
                Dim.DimID = (EDimIdentifier)int.Parse(Node.GetAttribute("DimID"), CultureInfo.InvariantCulture);
                Dim.NumberOfElements = ulong.Parse(Node.GetAttribute("NumberOfElements"), CultureInfo.InvariantCulture);
                Dim.Origin = double.Parse(Node.GetAttribute("Origin"), CultureInfo.InvariantCulture);
                Dim.Length = double.Parse(Node.GetAttribute("Length"), CultureInfo.InvariantCulture);
                Dim.Unit = Node.GetAttribute("Unit");
                Dim.MemoryIncrement = new DMMemoryIncrement(ulong.Parse(Node.GetAttribute("BytesInc"), CultureInfo.InvariantCulture),
                                                            ulong.Parse(Node.GetAttribute("BitInc"), CultureInfo.InvariantCulture));
                Description.AddDimDescription(Dim, true);
            }
            foreach (XmlElement Node in Root["Channels"].GetElementsByTagName("ChannelDescription"))
            {
                DMChannelDescription Chan = new DMChannelDescription();
                Chan.DataType = (EDataType)int.Parse(Node.GetAttribute("DataType"), CultureInfo.InvariantCulture);
                Chan.ChannelTag = (EChannelTag)int.Parse(Node.GetAttribute("ChannelTag"), CultureInfo.InvariantCulture);
                Chan.Resolution = uint.Parse(Node.GetAttribute("Resolution"), CultureInfo.InvariantCulture);
                Chan.NameOfMeasuredQuantity = Node.GetAttribute("NameOfMeasuredQuantity");
                Chan.Min = double.Parse(Node.GetAttribute("Min"), CultureInfo.InvariantCulture);
                Chan.Max = double.Parse(Node.GetAttribute("Max"), CultureInfo.InvariantCulture);
                Chan.Unit = Node.GetAttribute("Unit");
                Chan.LUTName = Node.GetAttribute("LUTName");
                Chan.bLUTInverted = Node.GetAttribute("IsLUTInverted") == "1";
                Chan.MemoryOffset = new DMMemoryIncrement(ulong.Parse(Node.GetAttribute("BytesInc"), CultureInfo.InvariantCulture),
                                                          ulong.Parse(Node.GetAttribute("BitInc"), CultureInfo.InvariantCulture));
                Description.AddChannelDescription(Chan, false);
            }
            return Description;
        }

        internal XmlElement Node
        {
            get { return m_Node; }
        }

        internal int Index
        {
            get { return m_Index; }
        }

        public LifReader Reader
        {
            get { return m_Reader; }
        }

        public DCElement Parent
        {
            get { return m_Parent; }
        }

        public List<DCElement> Children
        {
            get { return m_Children; }
        }

        public string Name
        {
            get { return m_Node.GetAttribute("Name"); }
        }

        /// <summary>
        /// The element's type: the name of its data node (Experiment, Collection, Image ...).
        /// </summary>
        public string TypeName
        {
            get { return m_Data == null ? "" : m_Data.Name; }
        }

        public string UserComment
        {
            get { return m_Node.GetAttribute("Comment"); }
        }

        /// <summary>
        /// The image description; null if the element is no image.
        /// </summary>
        public DMImageDescription ImageDescription
        {
            get { return m_ImageDescription; }
        }

        /// <summary>
        /// The Properties node of the element's data, or null.
        /// </summary>
        public XmlElement XMLPropertiesNode
        {
            get { return m_Data == null ? null : m_Data["Properties"]; }
        }

        /// <summary>
        /// Bytes of the element's own memory block.
        /// </summary>
        public UInt64 MemorySize
        {
            get { return m_MemorySize; }
        }

        /// <summary>
        /// Bytes of the memory blocks of the element and all its descendants.
        /// </summary>
        public UInt64 WholeMemorySize
        {
            get
            {
                UInt64 Size = m_MemorySize;
                foreach (DCElement Child in m_Children)
                {
                    Size += Child.WholeMemorySize;
                }
                return Size;
            }
        }

        public string LIFFileName()
        {
            return m_Reader.GetFileName();
        }

        /// <summary>
        /// The first and last time stamp of the element and its descendants; false if there is
        /// none, then Start and End are left as they are.
        /// </summary>
        public bool GetTimeStamps(ref DateTime Start, ref DateTime End)
        {
            bool bFound = false;
            XmlElement Stamps = (m_Data == null) ? null : m_Data["TimeStamps"];
            if (Stamps != null)
            {
                foreach (XmlElement Stamp in Stamps.GetElementsByTagName("T"))
                {
                    DateTime Time = new DateTime(long.Parse(Stamp.InnerText, CultureInfo.InvariantCulture));
                    Take(Time, Time, ref bFound, ref Start, ref End);
                }
            }
            foreach (DCElement Child in m_Children)
            {
                DateTime ChildStart = DateTime.MinValue, ChildEnd = DateTime.MinValue;
                if (Child.GetTimeStamps(ref ChildStart, ref ChildEnd))
                {
                    Take(ChildStart, ChildEnd, ref bFound, ref Start, ref End);
                }
            }
            return bFound;
        }

        private static void Take(DateTime From, DateTime To, ref bool bFound, ref DateTime Start, ref DateTime End)
        {
            if (!bFound || From < Start)
            {
                Start = From;
            }
            if (!bFound || To > End)
            {
                End = To;
            }
            bFound = true;
        }

        /// <summary>
        /// Copies FrameSize bytes per entry from the element's memory block (FileOffset) into the
        /// image (ImageOffset) on a worker thread, then raises FrameReady.
        /// </summary>
        public void AsyncLoadFrame(DMImage Image, List<ChannelMemory> Channels, UInt64 FrameSize)
        {
            List<ChannelMemory> ToLoad = new List<ChannelMemory>(Channels);
            Thread LoadThread = new Thread(delegate()
            {
                try
                {
                    byte[] Memory = m_Reader.ReadMemory(this);
                    if (Memory == null)
                    {
                        return;
                    }
                    using (MemoryAccess Access = Image.GetMemory(true))
                    {
                        UInt64 ImageSize = Image.GetMemorySize();
                        foreach (ChannelMemory Channel in ToLoad)
                        {
                            UInt64 Size = FrameSize;
                            Size = Math.Min(Size, (UInt64)Memory.LongLength - Math.Min(Channel.FileOffset, (UInt64)Memory.LongLength));
                            Size = Math.Min(Size, ImageSize - Math.Min(Channel.ImageOffset, ImageSize));
                            if (Size > 0)
                            {
                                unsafe
                                {
                                    Marshal.Copy(Memory, (int)Channel.FileOffset, (IntPtr)((byte*)Access.GetMemoryPtr() + Channel.ImageOffset), (int)Size);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // the image was disposed meanwhile or the file has gone: no frame
                    return;
                }
                if (FrameReady != null)
                {
                    FrameReady();
                }
            });
            LoadThread.IsBackground = true;
            LoadThread.Start();
        }

        /// <summary>
        /// Marks the element for LifReader.LoadExperiment.
        /// </summary>
        public bool DoLoad
        {
            get { return m_DoLoad; }
            set { m_DoLoad = value; }
        }

        /// <summary>
        /// Gives all descendants the element's DoLoad mark.
        /// </summary>
        public void SetLoadFlagRecursive()
        {
            foreach (DCElement Child in m_Children)
            {
                Child.DoLoad = m_DoLoad;
                Child.SetLoadFlagRecursive();
            }
        }

        /// <summary>
        /// Clears the DoLoad mark of the element and all descendants.
        /// </summary>
        public void ResetLoadFlagRecursive()
        {
            m_DoLoad = false;
            foreach (DCElement Child in m_Children)
            {
                Child.ResetLoadFlagRecursive();
            }
        }

        /// <summary>
        /// The data container ID the element got when it was loaded last; 0 if never.
        /// </summary>
        public int LastLoadedDataContainerID
        {
            get { return m_LastLoadedDataContainerID; }
            set { m_LastLoadedDataContainerID = value; }
        }
    }
}
