using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Xml;
using MileRo;

namespace TaldeVel
{
    #region Opaque references to native objects

    public abstract class CPPDCObjectRef { }
    public abstract class CPPDCImageRef { }
    public abstract class CPPDCImageDescriptionRef { }
    public abstract class CPPDCDimensionDescriptionRef { }
    public abstract class CPPDCChannelDescriptionRef { }
    public abstract class CPPDCMemoryIncrementRef { }
    public abstract class CPPDCMemoryAccessRef { }
    public abstract class CPPDCMemoryLockRef { }
    public abstract class CPPDCGISTEventListRef { }
    public abstract class CPPDCGISTEventListDescriptionRef { }
    public abstract class CPPDCGISTColumnsDescriptionRef { }
    public abstract class CPPDCGISTSourceDataDescriptionRef { }

    /// <summary>
    /// Reference to a part of an image's memory: the image element, the byte offset of the part
    /// and the description of the part.
    /// </summary>
    internal class InternalCPPDCSubImageRef : CPPDCImageRef
    {
        public int ElementID;
        public ulong Offset;
        public DMImageDescription Description;

        public InternalCPPDCSubImageRef(int AElementID, ulong AOffset, DMImageDescription ADescription)
        {
            ElementID = AElementID;
            Offset = AOffset;
            Description = ADescription;
        }
    }

    #endregion

    /// <summary>
    /// What image code reads from images and sub-images alike.
    /// </summary>
    public interface IImage
    {
        DMImageDescription GetImageDescription();
        MemoryAccess GetMemory(bool bWriteAccess);
        MemoryAccess GetMemory(UInt64 Offset, UInt64 Size, bool bWriteAccess);
        UInt64 GetMemorySize();
        SubImage GetSubImage(UInt64 ByteOffset, DMImageDescription SubImageDescription);
        MemoryLock LockMemory(bool bWriteAccess);
        bool CopyAttachmentsTo(DMImage DestinationImage);
        Rectangle FrameRectangle { get; }
        SubImage GetRegion(Rectangle region);
    }

    public partial class DMDimensionDescription
    {
        /// <summary>
        /// The indexes of the x and y dimension descriptions of an image.
        /// </summary>
        public enum eImageDimIndex
        {
            eXDim = 0,
            eYDim = 1
        }
    }

    public partial class DMChannelDescription
    {
        /// <summary>
        /// An 8-bit integer channel without tag, name, unit or LUT, at memory offset 0.
        /// </summary>
        public DMChannelDescription()
        {
            DataType = EDataType.eInteger;
            ChannelTag = EChannelTag.eChan_none;
            Resolution = 8;
            NameOfMeasuredQuantity = "";
            Min = 0;
            Max = 255;
            Unit = "";
            LUTName = "";
            bLUTInverted = false;
            MemoryOffset = new DMMemoryIncrement(0, 0);
        }
    }

    /// <summary>
    /// The half of DMImage that talks to the native client.
    /// </summary>
    public partial class DMImage
    {
        internal new const string XMLTagName = "Image";

        #region Image description

        public DMImageDescription GetImageDescription()
        {
            XmlElement Node = GetDataDocument().DocumentElement["ImageDescription"];
            return Node == null ? new DMImageDescription() : DescriptionFromXML(Node);
        }

        /// <summary>
        /// Sets a new description; if the memory it needs differs in size, the image gets new
        /// (zeroed) memory.
        /// </summary>
        public void SetImageDescription(DMImageDescription Description)
        {
            XmlDocument Doc = GetDataDocument();
            XmlElement Old = Doc.DocumentElement["ImageDescription"];
            XmlElement New = DescriptionToXML(Description, Doc);
            if (Old != null)
                Doc.DocumentElement.ReplaceChild(New, Old);
            else
                Doc.DocumentElement.AppendChild(New);
            SetDataDocument(Doc);
            int ID = GetElementID();
            if (DataContainerClient.Call(() => Server.GetMemorySize(ID)) != Description.RequiredMemorySize)
                DataContainerClient.Call(() => Server.AllocMemory(ID, Description.RequiredMemorySize));
        }

        /// <summary>
        /// The description as XML, with every value (channel tags too) in invariant notation.
        /// </summary>
        internal static XmlElement DescriptionToXML(DMImageDescription Description, XmlDocument Doc)
        {
            XmlElement Root = Doc.CreateElement("ImageDescription");
            XmlElement Dimensions = Doc.CreateElement("Dimensions");
            Root.AppendChild(Dimensions);
            for (int i = 0; i < Description.NumberOfDimensions; i++)
            {
                DMDimensionDescription Dim = Description.GetDimDescription(i);
                XmlElement Node = Doc.CreateElement("DimensionDescription");
                Node.SetAttribute("DimID", ((int)Dim.DimID).ToString(CultureInfo.InvariantCulture));
                Node.SetAttribute("NumberOfElements", Dim.NumberOfElements.ToString(CultureInfo.InvariantCulture));
                Node.SetAttribute("Origin", Dim.Origin.ToString("R", CultureInfo.InvariantCulture));
                Node.SetAttribute("Length", Dim.Length.ToString("R", CultureInfo.InvariantCulture));
                Node.SetAttribute("Unit", Dim.Unit ?? "");
                Node.SetAttribute("BytesInc", Dim.MemoryIncrement.BytesInc.ToString(CultureInfo.InvariantCulture));
                Node.SetAttribute("BitInc", Dim.MemoryIncrement.BitInc.ToString(CultureInfo.InvariantCulture));
                Dimensions.AppendChild(Node);
            }
            XmlElement Channels = Doc.CreateElement("Channels");
            Root.AppendChild(Channels);
            for (int i = 0; i < Description.NumberOfChannels; i++)
            {
                DMChannelDescription Chan = Description.GetChannelDescription(i);
                XmlElement Node = Doc.CreateElement("ChannelDescription");
                Node.SetAttribute("DataType", ((int)Chan.DataType).ToString(CultureInfo.InvariantCulture));
                Node.SetAttribute("ChannelTag", ((int)Chan.ChannelTag).ToString(CultureInfo.InvariantCulture));
                Node.SetAttribute("Resolution", Chan.Resolution.ToString(CultureInfo.InvariantCulture));
                Node.SetAttribute("NameOfMeasuredQuantity", Chan.NameOfMeasuredQuantity ?? "");
                Node.SetAttribute("Min", Chan.Min.ToString("R", CultureInfo.InvariantCulture));
                Node.SetAttribute("Max", Chan.Max.ToString("R", CultureInfo.InvariantCulture));
                Node.SetAttribute("Unit", Chan.Unit ?? "");
                Node.SetAttribute("LUTName", Chan.LUTName ?? "");
                Node.SetAttribute("IsLUTInverted", Chan.bLUTInverted ? "1" : "0");
                Node.SetAttribute("BytesInc", Chan.MemoryOffset.BytesInc.ToString(CultureInfo.InvariantCulture));
                Node.SetAttribute("BitInc", Chan.MemoryOffset.BitInc.ToString(CultureInfo.InvariantCulture));
                Channels.AppendChild(Node);
            }
            return Root;
        }

        internal static DMImageDescription DescriptionFromXML(XmlElement Root)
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

        #endregion

        #region Memory

        /// <summary>
        /// Access to the whole image memory; disposing a write access reports the image as changed.
        /// </summary>
        public MemoryAccess GetMemory(bool bWriteAccess)
        {
            return MemoryAccess.Create(GetElementID(), 0, GetImageDescription().RequiredMemorySize, bWriteAccess);
        }

        /// <summary>
        /// Access to a part of the image memory, from Offset on; Size bytes are asked for, the
        /// access reaches to the end of the memory.
        /// </summary>
        public MemoryAccess GetMemory(UInt64 Offset, UInt64 Size, bool bWriteAccess)
        {
            if (Offset + Size > GetMemorySize())
                throw new DMException(DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID);
            return MemoryAccess.Create(GetElementID(), Offset, Offset + Size, bWriteAccess);
        }

        public UInt64 GetMemorySize()
        {
            int ID = GetElementID();
            return DataContainerClient.Call(() => Server.GetMemorySize(ID));
        }

        /// <summary>
        /// Keeps the memory from being replaced until the lock is disposed.
        /// </summary>
        public MemoryLock LockMemory(bool bWriteAccess)
        {
            return MemoryLock.Create(GetElementID());
        }

        /// <summary>
        /// A part of this image's memory, from ByteOffset on, laid out as the description says.
        /// </summary>
        public SubImage GetSubImage(UInt64 ByteOffset, DMImageDescription SubImageDescription)
        {
            return new SubImage(new InternalCPPDCSubImageRef(GetElementID(), ByteOffset, SubImageDescription.Clone() as DMImageDescription), this);
        }

        public bool CopyAttachmentsTo(DMImage DestinationImage)
        {
            return base.CopyAttachmentsTo(DestinationImage);
        }

        #endregion

        #region Time stamps and trigger values

        /// <summary>
        /// The time stamps of the image's frames (DateTime values), in their order.
        /// </summary>
        public ArrayList GetTimeStampList()
        {
            ArrayList Result = new ArrayList();
            XmlElement Node = GetDataDocument().DocumentElement["TimeStamps"];
            if (Node != null)
            {
                foreach (XmlElement Stamp in Node.GetElementsByTagName("T"))
                    Result.Add(new DateTime(long.Parse(Stamp.InnerText, CultureInfo.InvariantCulture)));
            }
            return Result;
        }

        /// <summary>
        /// The time stamps of one channel along one dimension. Frames are numbered over the
        /// dimensions after x and y, in the order of the description (the first fastest); the
        /// stamp list holds one stamp per frame, or one per frame and channel. Positions gives
        /// the index of each other dimension (EDimIdentifier to index, 0 if missing). For
        /// eDim_void the whole list of the channel is returned.
        /// </summary>
        public ArrayList GetTimeStampList(int Channel, Hashtable Positions, EDimIdentifier Dimension)
        {
            ArrayList All = GetTimeStampList();
            DMImageDescription Description = GetImageDescription();
            int Channels = Math.Max(Description.NumberOfChannels, 1);
            ulong Frames = 1;
            for (int i = 2; i < Description.NumberOfDimensions; i++)
                Frames *= Math.Max(Description.GetDimDescription(i).NumberOfElements, 1UL);
            bool bPerChannel = (ulong)All.Count == Frames * (ulong)Channels && Channels > 1;
            ArrayList Result = new ArrayList();
            if (Dimension == EDimIdentifier.eDim_void)
            {
                for (ulong f = 0; f < Frames; f++)
                {
                    ulong Index = bPerChannel ? f * (ulong)Channels + (ulong)Channel : f;
                    if (Index < (ulong)All.Count)
                        Result.Add(All[(int)Index]);
                }
                return Result;
            }
            if (!Description.HasDimension(Dimension))
                return Result;
            // frame index of the given positions, and the step along the asked dimension
            ulong Start = 0, Step = 0, Count = 0, Stride = 1;
            for (int i = 2; i < Description.NumberOfDimensions; i++)
            {
                DMDimensionDescription Dim = Description.GetDimDescription(i);
                if (Dim.DimID == Dimension)
                {
                    Step = Stride;
                    Count = Dim.NumberOfElements;
                }
                else if (Positions != null && Positions.ContainsKey(Dim.DimID))
                    Start += Convert.ToUInt64(Positions[Dim.DimID]) * Stride;
                Stride *= Math.Max(Dim.NumberOfElements, 1UL);
            }
            for (ulong n = 0; n < Count; n++)
            {
                ulong f = Start + n * Step;
                ulong Index = bPerChannel ? f * (ulong)Channels + (ulong)Channel : f;
                if (Index < (ulong)All.Count)
                    Result.Add(All[(int)Index]);
            }
            return Result;
        }

        public void SetTimeStampList(ArrayList TimeStamps)
        {
            XmlDocument Doc = GetDataDocument();
            XmlElement Old = Doc.DocumentElement["TimeStamps"];
            if (Old != null)
                Doc.DocumentElement.RemoveChild(Old);
            XmlElement Node = Doc.CreateElement("TimeStamps");
            foreach (object Stamp in TimeStamps)
            {
                XmlElement T = Doc.CreateElement("T");
                T.InnerText = ((DateTime)Stamp).Ticks.ToString(CultureInfo.InvariantCulture);
                Node.AppendChild(T);
            }
            Doc.DocumentElement.AppendChild(Node);
            SetDataDocument(Doc);
        }

        /// <summary>
        /// The trigger values the image was acquired with; the defaults when it holds none.
        /// </summary>
        public DMTriggerOutValues GetTriggerOutValues()
        {
            DMTriggerOutValues Values = new DMTriggerOutValues();
            XmlElement Node = GetDataDocument().DocumentElement["TriggerOutValues"];
            if (Node != null)
            {
                foreach (System.Reflection.FieldInfo Field in typeof(DMTriggerOutValues).GetFields())
                {
                    if (Node.HasAttribute(Field.Name))
                        Field.SetValue(Values, Convert.ChangeType(Node.GetAttribute(Field.Name), Field.FieldType, CultureInfo.InvariantCulture));
                }
            }
            return Values;
        }

        #endregion

        #region Create

        /// <summary>
        /// Creates a top-level image with the given description and zeroed memory; Text is its comment.
        /// </summary>
        public static DMImage CreateNewImage(string Name, string Text, DMImageDescription ImageDescription)
        {
            XmlDocument Doc = new XmlDocument();
            XmlElement Root = Doc.CreateElement(XMLTagName);
            Doc.AppendChild(Root);
            Root.AppendChild(DescriptionToXML(ImageDescription, Doc));
            DMImage Image = CreateElement(Doc.OuterXml, Name, 0) as DMImage;
            Image.SetComment(Text ?? "");
            int ID = Image.GetElementID();
            DataContainerClient.Call(() => Server.AllocMemory(ID, ImageDescription.RequiredMemorySize));
            return Image;
        }

        /// <summary>
        /// Creates a top-level image with memory of MemorySize bytes (at least what the
        /// description needs), every byte set to InitialValue.
        /// </summary>
        public static DMImage CreateNewImage(string Name, string Text, DMImageDescription ImageDescription, UInt64 MemorySize, int InitialValue)
        {
            DMImage Image = CreateNewImage(Name, Text, ImageDescription);
            int ID = Image.GetElementID();
            UInt64 Size = Math.Max(MemorySize, ImageDescription.RequiredMemorySize);
            if (Size != ImageDescription.RequiredMemorySize)
                DataContainerClient.Call(() => Server.AllocMemory(ID, Size));
            if (InitialValue != 0)
            {
                using (MemoryAccess Memory = MemoryAccess.Create(ID, 0, Size, true))
                {
                    unsafe
                    {
                        byte* p = (byte*)Memory.GetMemoryPtr();
                        for (UInt64 i = 0; i < Size; i++)
                            p[i] = (byte)InitialValue;
                    }
                }
            }
            return Image;
        }

        #endregion
    }

    /// <summary>
    /// The half of SubImage that talks to the native client.
    /// </summary>
    public partial class SubImage
    {
        private InternalCPPDCSubImageRef Ref
        {
            get
            {
                InternalCPPDCSubImageRef Result = m_pSubImageRef as InternalCPPDCSubImageRef;
                if (Result == null)
                    throw new DMException(DMExceptionIDs.DM_ELEMENT_NOT_FOUND);
                return Result;
            }
        }

        public virtual DMImageDescription GetImageDescription()
        {
            return Ref.Description.Clone() as DMImageDescription;
        }

        /// <summary>
        /// The byte offset of this part in the parent image's memory.
        /// </summary>
        public virtual UInt64 GetMemoryOffset()
        {
            return Ref.Offset;
        }

        public virtual UInt64 GetMemorySize()
        {
            return Ref.Description.RequiredMemorySize;
        }

        public virtual MemoryAccess GetMemory(bool bWriteAccess)
        {
            return MemoryAccess.Create(Ref.ElementID, Ref.Offset, GetMemorySize(), bWriteAccess);
        }

        /// <summary>
        /// Access to Size bytes of this part, from Offset (counted from this part's start) on.
        /// </summary>
        public virtual MemoryAccess GetMemory(UInt64 Offset, UInt64 Size, bool bWriteAccess)
        {
            return MemoryAccess.Create(Ref.ElementID, Ref.Offset + Offset, Size, bWriteAccess);
        }

        public virtual MemoryLock LockMemory(bool bWriteAccess)
        {
            return MemoryLock.Create(Ref.ElementID);
        }

        /// <summary>
        /// A part of this part; the offset counts from this part's start.
        /// </summary>
        public virtual SubImage GetSubImage(UInt64 ByteOffset, DMImageDescription SubImageDescription)
        {
            return new SubImage(new InternalCPPDCSubImageRef(Ref.ElementID, Ref.Offset + ByteOffset, SubImageDescription.Clone() as DMImageDescription), m_Parent);
        }

        private void FreeImageRef()
        {
            m_pSubImageRef = null;
        }
    }

    /// <summary>
    /// The half of MemoryAccess that talks to the native client.
    /// </summary>
    unsafe public partial class MemoryAccess
    {
        // Opens an access to the memory of an image element from Offset on; the image gets
        // memory of Size bytes if it has none and the access is for writing.
        internal static MemoryAccess Create(int ElementID, UInt64 Offset, UInt64 Size, bool bWriteAccess)
        {
            CPPDC Client = DataContainerClient.CurrentClient;
            IntPtr p = DataContainerClient.Call(() => (IntPtr)Client.GetMemoryAccess(ElementID, Offset, Size, bWriteAccess));
            if (p == IntPtr.Zero)
                return null;
            return new MemoryAccess(new InternalCPPDCMemoryAccessRef((CDCMemoryAccess*)p));
        }

        private CDCMemoryAccess* Access
        {
            get
            {
                InternalCPPDCMemoryAccessRef Ref = m_pMemoryAccessRef as InternalCPPDCMemoryAccessRef;
                if (Ref == null || m_bDisposed)
                    throw new DMException(DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID);
                return Ref.Get();
            }
        }

        /// <summary>
        /// The start of the memory; valid until the access is disposed.
        /// </summary>
        public void* GetMemoryPtr()
        {
            return Access->m_pData.ToPointer();
        }

        /// <summary>
        /// Bytes from the start of the access to the end of the image memory.
        /// </summary>
        public UInt64 GetSize()
        {
            return Access->m_Size;
        }

        // Ends the access; a write access reports the image as changed.
        private void Clean()
        {
            if (m_bDisposed)
                return;
            m_bDisposed = true;
            InternalCPPDCMemoryAccessRef Ref = m_pMemoryAccessRef as InternalCPPDCMemoryAccessRef;
            DataContainerClient Client = DataContainerClient.Instance();
            if (Ref != null && Client != null)
                DataContainerClient.Call(() => Client.Client.CleanMemoryAccess(Ref.Get()));
        }
    }

    /// <summary>
    /// The half of MemoryLock that talks to the native client.
    /// </summary>
    public partial class MemoryLock
    {
        internal static unsafe MemoryLock Create(int ElementID)
        {
            CPPDC Client = DataContainerClient.CurrentClient;
            IntPtr p = DataContainerClient.Call(() => (IntPtr)Client.LockMemory(ElementID));
            return new MemoryLock(new InternalCPPDCMemoryLockRef((CDCMemoryLock*)p));
        }

        /// <summary>
        /// Releases the lock; a second call does nothing.
        /// </summary>
        public unsafe void Unlock()
        {
            if (m_bDisposed)
                return;
            m_bDisposed = true;
            InternalCPPDCMemoryLockRef Ref = m_pMemoryLockRef as InternalCPPDCMemoryLockRef;
            DataContainerClient Client = DataContainerClient.Instance();
            if (Ref != null && Client != null)
                DataContainerClient.Call(() => Client.Client.UnlockMemory(Ref.Get()));
        }
    }
}
