/*
 * Describes an image memory layout as two ordered lists, dimensions and channels, which can be
 * built from a Bitmap's width and height, edited, cloned, compared and written out as an XML
 * string. Memory size and RGB checks are derived from these lists alone, so entry order and the
 * byte and bit increments stored in them decide the results. A helper copies a managed string into
 * a native string object through a temporary unmanaged buffer that it frees again. The remaining
 * classes each hold one raw native pointer behind an abstract ref type. Their static accessors
 * return that pointer only when the ref is of the matching concrete type, and null otherwise.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.IO;

namespace TaldeVel
{
    /// <summary>
    /// Pairs a dimension list with a channel list; both are read by position, so the order of
    /// entries matters for comparison and lookup.
    /// </summary>
    [DefaultMember("Item")]
    public class DMImageDescription : ICloneable
    {
        /// <summary>
        /// Entries are kept in insertion order; AddDimDescription keeps at most one entry per
        /// DimID, and GetIndexOfDimDescription returns the first match.
        /// </summary>
        private ArrayList m_DimList; //of DMDimensionDescription
        /// <summary>
        /// Order is significant for Equals and the index accessors; the same tag may appear more
        /// than once unless AddChannelDescription is asked to overwrite.
        /// </summary>
        private ArrayList m_ChannelList; //of DMChannelDescription

        /// <summary>
        /// Builds two dimensions and three channels for a buffer with three bytes per pixel: x
        /// steps 3 bytes, y steps one row of width * 3 bytes, and the channels sit at byte offsets
        /// 0, 1 and 2, tagged B, G and R. Only the bitmap's Width and Height are read.
        /// </summary>
        public DMImageDescription(Bitmap bitmap)
        {

            m_DimList = new ArrayList();
            m_ChannelList = new ArrayList();
            DMDimensionDescription dimDescWidth;
            DMDimensionDescription dimDescHeight;
            DMChannelDescription channelDesc;

            dimDescWidth = new DMDimensionDescription();
            dimDescWidth.DimID = EDimIdentifier.eDim_x;
            dimDescWidth.NumberOfElements = (UInt64)bitmap.Width;
            dimDescWidth.MemoryIncrement = new DMMemoryIncrement(3, 0);
            dimDescWidth.Origin = 0;
            dimDescWidth.Length = (double)bitmap.Width;
            dimDescWidth.Unit = "Pixel";

            m_DimList.Add(dimDescWidth);

            dimDescHeight = new DMDimensionDescription();
            dimDescHeight.DimID = EDimIdentifier.eDim_y;
            dimDescHeight.NumberOfElements = (UInt64)bitmap.Height;
            // The row increment starts as width * 3 bytes; the alignment step at the end of the
            // constructor may raise it.
            dimDescHeight.MemoryIncrement = new DMMemoryIncrement((UInt64)bitmap.Width * 3, 0);
            dimDescHeight.Origin = 0;
            dimDescHeight.Length = (double)bitmap.Height;
            dimDescHeight.Unit = "Pixel";

            m_DimList.Add(dimDescHeight);


            // One template description is reused for all three channels; each Add stores
            // channelDesc.Clone(), taken after the tag and offset for that channel have been set.
            channelDesc = new DMChannelDescription();
            channelDesc.Resolution = 8;
            channelDesc.DataType = EDataType.eInteger;
            channelDesc.Min = 0;
            channelDesc.Max = 255;
            channelDesc.ChannelTag = EChannelTag.eChan_B;
            channelDesc.MemoryOffset.BytesInc = 0;

            m_ChannelList.Add(channelDesc.Clone());

            channelDesc.ChannelTag = EChannelTag.eChan_G;
            channelDesc.MemoryOffset.BytesInc = 1;
            m_ChannelList.Add(channelDesc.Clone());

            channelDesc.ChannelTag = EChannelTag.eChan_R;
            channelDesc.MemoryOffset.BytesInc = 2;

            m_ChannelList.Add(channelDesc.Clone());

            // Rounds the row increment up to a multiple of four bytes: width 5 gives 15, 15 & 3 is
            // 3, so 4 - 3 = 1 is added to make 16; width 4 gives 12, which is left as it is.
            if ((dimDescHeight.MemoryIncrement.BytesInc & 3) != 0)
            {
                dimDescHeight.MemoryIncrement.BytesInc += 4 - (dimDescHeight.MemoryIncrement.BytesInc & 3);
            }
        }

        /// <summary>
        /// Starts with empty lists; Clone uses this constructor to get fresh lists before it copies
        /// the entries.
        /// </summary>
        public DMImageDescription()
        {
            m_DimList = new ArrayList();
            m_ChannelList = new ArrayList();
        }

        // methods for work with dimension descriptions
        public int NumberOfDimensions
        {
            get { return m_DimList.Count; }
        }

        /// <summary>
        /// A DimID of 0 is always reported absent, because the lookup returns -1 for it before
        /// scanning.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool HasDimension(EDimIdentifier dimID)
        {
            return GetIndexOfDimDescription(dimID) != -1;
        }

        /// <summary>
        /// When the DimID is absent the index is -1, and the ArrayList indexer throws
        /// ArgumentOutOfRangeException instead of returning null.
        /// </summary>
        public DMDimensionDescription GetDimDescription(EDimIdentifier dimID)
        {
            int index = GetIndexOfDimDescription(dimID);
            return m_DimList[index] as DMDimensionDescription;
        }

        /// <summary>
        /// Positional access in list order; an index outside 0 to NumberOfDimensions - 1 throws.
        /// </summary>
        public DMDimensionDescription GetDimDescription(int index)
        {
            return m_DimList[index] as DMDimensionDescription;
        }

        /// <summary>
        /// Returns false and changes nothing when DimID is eDim_unknown, or when that DimID already
        /// exists and bOverwrite is false; otherwise it replaces the existing entry or appends, and
        /// in both cases it stores DimDesc.Clone().
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddDimDescription(DMDimensionDescription DimDesc, [MarshalAs(UnmanagedType.U1)]bool bOverwrite)
        {
            bool retValue = true;
            EDimIdentifier DimId = DimDesc.DimID;
            int index;

            if (DimId == EDimIdentifier.eDim_unknown)
            {
                retValue = false;
            }
            else
            {
                index = GetIndexOfDimDescription(DimId);

                if (index != -1)
                {
                    if (bOverwrite)
                    {
                        // Replacing at the same index keeps the dimension's position, so
                        // index-based readers and Equals find the new entry where the old one was.
                        m_DimList[index] = (DimDesc.Clone());
                    }
                    else
                    {
                        retValue = false;
                    }
                }
                else
                {
                    m_DimList.Add(DimDesc.Clone());
                }

            }

            return retValue;
        }

        /// <summary>
        /// An absent DimID maps to -1, which the index overload ignores, so removing a dimension
        /// that isn't there does nothing.
        /// </summary>
        public void RemoveDimDescription(EDimIdentifier dimID)
        {
            RemoveDimDescription(GetIndexOfDimDescription(dimID));
        }

        /// <summary>
        /// Indexes out of range are ignored silently; after a removal, the entries behind it shift
        /// down by one.
        /// </summary>
        public void RemoveDimDescription(int index)
        {
            if (index >= 0 && index < m_DimList.Count)
            {
                m_DimList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Clears only the dimensions; the channel list is left as it is.
        /// </summary>
        public void RemoveAllDimDescriptions()
        {
            m_DimList.Clear();
        }

        // methods for cloning and comparison
        public virtual object Clone()
        {
            // Builds a new instance with its own lists and adds each entry's Clone() in the same
            // order, so adding or removing entries on the copy leaves this instance's lists
            // untouched.
            DMImageDescription retValue = new DMImageDescription();
            // clone m_DimList
            foreach (DMDimensionDescription dim in m_DimList)
            {
                retValue.m_DimList.Add(dim.Clone());
            }

            // clone m_ChannelList
            foreach (DMChannelDescription chan in m_ChannelList)
            {
                retValue.m_ChannelList.Add(chan.Clone());
            }

            return retValue;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(DMImageDescription pOther)
        {
            // Counts are checked first, so descriptions of different sizes are unequal without
            // comparing any entries; a null pOther throws NullReferenceException here.
            bool bRetVal = (pOther.NumberOfChannels == NumberOfChannels && pOther.NumberOfDimensions == NumberOfDimensions);

            // compare channels
            for (int I = 0; I < NumberOfChannels && bRetVal; I++)
            {
                bRetVal &= GetChannelDescription(I).Equals(pOther.GetChannelDescription(I));
            }

            // compare dimensions

            for (int I = 0; I < NumberOfDimensions && bRetVal; I++)
            {
                bRetVal &= GetDimDescription(I).Equals(pOther.GetDimDescription(I));
            }

            return bRetVal;
        }

        // methods for work with channel descriptions
        public int NumberOfChannels
        {
            get { return m_ChannelList.Count; }
        }
        
        /// <summary>
        /// Positional access; an out-of-range index throws, and an entry of another type comes back
        /// as null through the as-cast.
        /// </summary>
        public DMChannelDescription GetChannelDescription(int index)
        {
            return m_ChannelList[index] as DMChannelDescription;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddChannelDescription(DMChannelDescription ChannelDesc, [MarshalAs(UnmanagedType.U1)]bool bOverwriteTaggedChannel)
        {
            // Overwriting happens only when requested and the tag is non-zero; a channel with tag
            // 0 is always appended.
            if (bOverwriteTaggedChannel && ChannelDesc.ChannelTag != 0)
            {
                for (int I = 0; I < m_ChannelList.Count; I++)
                {
                    // Only the first channel with a matching tag is replaced, and it keeps its
                    // position.
                    if ((m_ChannelList[I] as DMChannelDescription).ChannelTag == ChannelDesc.ChannelTag)
                    {
                        m_ChannelList[I] = ChannelDesc.Clone();
                        return true;
                    }
                }
            }

            // Reached when nothing was replaced, even if a channel with the same tag already
            // exists; the method returns true on every path.
            m_ChannelList.Add(ChannelDesc.Clone());
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetChannelDescription(DMChannelDescription ChannelDesc, int index)
        {
            bool retValue = true;

            // Valid indexes run from 0 to Count - 1; on an empty list every index fails and false
            // is returned with no change.
            if (index < 0 || index > m_ChannelList.Count - 1)
            {
                retValue = false;
            }
            else
            {
                m_ChannelList[index] = ChannelDesc.Clone();
            }

            return retValue;
        }

        /// <summary>
        /// Clears only the channels; the dimensions are kept.
        /// </summary>
        public void RemoveAllChannelDescriptions()
        {
            m_ChannelList.Clear();
        }

 
        /// <summary>
        /// Estimates the bytes the layout spans. Each dimension adds (NumberOfElements - 1) steps
        /// of its increment, with bit steps turned into whole bytes and rounded up. The largest
        /// channel offset and the byte width of one sample are then added. With the Bitmap
        /// constructor at 4 × 2: x gives 3 × 3 = 9, y gives 12 × 1 = 12, the largest offset is 2
        /// and 8 bits make 1 byte, so the total is 24 = 4 × 2 × 3.
        /// </summary>
        public UInt64 RequiredMemorySize
        {
            get
            {
                int i;
                UInt64 nTemp;
                UInt64 nBPM = 0; // required Bytes Per Memory
                UInt64 nBPC = 1; // required Bytes Per Channel
                UInt64 nRetVal = 0;

                int dimCount = NumberOfDimensions;

                for (i = 0; i < dimCount; ++i)
                {
                    DMDimensionDescription dimDesc = GetDimDescription(i);
                    UInt64 bpd; // required Bytes Per Dimension

                    // A dimension with zero elements adds nothing; the check also keeps the
                    // unsigned NumberOfElements - 1 from wrapping around.
                    if (dimDesc.NumberOfElements > 0)
                    {
                        // Example: BitInc 5 over 3 elements gives nTemp = 10 bits; 10 >> 3 adds 1
                        // byte, and the remaining 10 & 7 = 2 bits add one more byte.
                        bpd = dimDesc.MemoryIncrement.BytesInc * (dimDesc.NumberOfElements - 1);
                        nTemp = dimDesc.MemoryIncrement.BitInc * (dimDesc.NumberOfElements - 1);
                        bpd += (nTemp >> 3);

                        if ((nTemp & 0x07) > 0)
                        {
                            bpd++;
                        }

                        nRetVal += bpd;
                    }

                }

                int channelCount = NumberOfChannels;

                for (i = 0; i < channelCount; ++i)
                {
                    DMChannelDescription chanDesc = GetChannelDescription(i);
                    DMMemoryIncrement memOffset = chanDesc.MemoryOffset;
                    UInt64 nBI = memOffset.BitInc;
                    // A channel offset of 1 byte and 4 bits becomes 1 + 0 = 1, and the leftover
                    // bits raise it to 2.
                    nTemp = memOffset.BytesInc + (nBI >> 3);
                    if ((nBI & 0x07) > 0)
                    {
                        nTemp++;
                    }

                    // Only the largest channel offset is kept, because it marks the last byte a
                    // sample can reach past the final element.
                    if (nTemp > nBPM)
                    {
                        nBPM = nTemp;
                    }

                    // nBPC is reassigned on every pass, so it ends as the sample width of the last
                    // channel; with no channels it stays 1. A resolution of 12 bits gives 1 + 1 =
                    // 2 bytes.
                    UInt32 Resolution = chanDesc.Resolution;
                    nBPC = (Resolution >> 3);
                    if ((Resolution & 0x07) > 0)
                    {
                        nBPC++;
                    }
                }

                return (nBPC + nBPM + nRetVal);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsRGBImage()
        {
                int nMask = 0;
                // An empty channel list leaves the mask at 0 and gives false.
                int nCount = m_ChannelList.Count;
                DMChannelDescription pChanDesc;
                EChannelTag tag;

                for (int I = 0; I < nCount; I++)
                {
                    pChanDesc = m_ChannelList[I] as DMChannelDescription;

                    tag = pChanDesc.ChannelTag;

                    // Any channel with tag 0 makes the image non-RGB at once.
                    if (tag == 0)
                    {
                        return false;
                    }

                    // Each tag sets bit (tag - eChan_B); repeated tags set the same bit again, so
                    // duplicates don't change the result.
                    nMask |= (1 << (int)(tag - EChannelTag.eChan_B));
                }

                // True only when bits 0, 1 and 2 are set and no others, that is, when the tags are
                // exactly the three consecutive values starting at eChan_B.
                return (nMask == 0x07?true:false);
        }

        /// <summary>
        /// Writes an ImageDescription root element with Dimensions and Channels children, one
        /// element per entry, with every field as an attribute. Integers use {0:D} and doubles use
        /// {0:E} scientific notation, both formatted under the current culture. Entries that fail
        /// the as-cast are skipped.
        /// </summary>
        public string GetXMLAsString()
        {
            XmlDocument xmlDoc = new XmlDocument();
            string strBufa;

            xmlDoc = new XmlDocument();

            XmlNode nodeRoot_ImageDescription = xmlDoc.CreateNode(XmlNodeType.Element, "ImageDescription", null);
            xmlDoc.AppendChild(nodeRoot_ImageDescription);

            // --2.1.2008-- write the dim descriptions
            XmlNode nodeRoot_DimDescriptions = xmlDoc.CreateNode(XmlNodeType.Element, "Dimensions", null);

            // put it back to the root
            nodeRoot_ImageDescription.AppendChild(nodeRoot_DimDescriptions);

            // Dimensions are written in list order, so the order in the XML matches index order.
            for (int i = 0; i < m_DimList.Count; i++)
            {
                DMDimensionDescription DimDesc = m_DimList[i] as DMDimensionDescription;
                if (DimDesc != null)
                {
                    XmlNode nodeDimDescription = xmlDoc.CreateNode(XmlNodeType.Element, "DimensionDescription", null);
                    nodeRoot_DimDescriptions.AppendChild(nodeDimDescription);

                    XmlNode xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "DimID", null);
                    // DimID is written as its numeric enum value, not its name.
                    strBufa = string.Format("{0:D}", (int) DimDesc.DimID);
                    xmlAttribute.Value = (strBufa);
                    nodeDimDescription.Attributes.SetNamedItem(xmlAttribute);


                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "NumberOfElements", null);
                    strBufa = string.Format("{0:D}", DimDesc.NumberOfElements);
                    xmlAttribute.Value = (strBufa);
                    nodeDimDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "Origin", null);
                    strBufa = string.Format("{0:E}", DimDesc.Origin);
                    xmlAttribute.Value = (strBufa);
                    nodeDimDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "Length", null);
                    strBufa = string.Format("{0:E}", DimDesc.Length);
                    xmlAttribute.Value = (strBufa);
                    nodeDimDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "Unit", null);
                    // Unit is copied as it is, without formatting.
                    xmlAttribute.Value = DimDesc.Unit;
                    nodeDimDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "BitInc", null);
                    strBufa = string.Format("{0:D}", DimDesc.MemoryIncrement.BitInc);
                    xmlAttribute.Value = (strBufa);
                    nodeDimDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "BytesInc", null);
                    strBufa = string.Format("{0:D}", DimDesc.MemoryIncrement.BytesInc);
                    xmlAttribute.Value = (strBufa);
                    nodeDimDescription.Attributes.SetNamedItem(xmlAttribute);
                }
            }

            // --2.1.2008--write the channel descriptions
            XmlNode nodeRoot_ChannelDesc = xmlDoc.CreateNode(XmlNodeType.Element, "Channels", null);

            // put it back to the root
            nodeRoot_ImageDescription.AppendChild(nodeRoot_ChannelDesc);

            // Channels are written in list order, after all dimensions.
            for (int i = 0; i < m_ChannelList.Count; i++)
            {
                DMChannelDescription ChanDesc = m_ChannelList[i] as DMChannelDescription;

                if (ChanDesc != null)
                {
                    XmlNode nodeChannelDescription = xmlDoc.CreateNode(XmlNodeType.Element, "ChannelDescription", null);
                    nodeRoot_ChannelDesc.AppendChild(nodeChannelDescription);

                    XmlNode xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "DataType", null);
                    strBufa = string.Format("{0:D}", (int) ChanDesc.DataType);
                    xmlAttribute.Value = (strBufa);
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "Resolution", null);
                    strBufa = string.Format("{0:D}", ChanDesc.Resolution);
                    xmlAttribute.Value = (strBufa);
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "NameOfMeasuredQuantity", null);
                    xmlAttribute.Value = ChanDesc.NameOfMeasuredQuantity;
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);


                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "Min", null);
                    strBufa = string.Format("{0:E}", ChanDesc.Min);
                    xmlAttribute.Value = (strBufa);
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "Max", null);
                    strBufa = string.Format("{0:E}", ChanDesc.Max);
                    xmlAttribute.Value = (strBufa);
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "Unit", null);
                    xmlAttribute.Value = ChanDesc.Unit;
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "LUTName", null);
                    xmlAttribute.Value = ChanDesc.LUTName;
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "IsLUTInverted", null);
                    // The boolean is written as "1" or "0" rather than "True" or "False".
                    if (ChanDesc.bLUTInverted)
                    {
                        strBufa = "1";
                    }
                    else
                    {
                        strBufa = "0";
                    }
                    xmlAttribute.Value = (strBufa);
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);

                    // The channel offset is written as two attributes, BytesInc and BitInc, in the
                    // same way as the dimension increments.
                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "BytesInc", null);
                    strBufa = string.Format("{0:D}", ChanDesc.MemoryOffset.BytesInc);
                    xmlAttribute.Value = (strBufa);
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);

                    xmlAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, "BitInc", null);
                    strBufa = string.Format("{0:D}", ChanDesc.MemoryOffset.BitInc);
                    xmlAttribute.Value = (strBufa);
                    nodeChannelDescription.Attributes.SetNamedItem(xmlAttribute);
                }

            }

            // No declaration node is created, so the serialised text begins at the
            // ImageDescription element.
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

            xmlDoc.WriteTo(xmlWriter);

            return stringWriter.ToString();
           
        }

        // this method gets the appropriate index for an unique dimension ID (for example X, Focus,..) - returns -1 if no such dimension is found
        private int GetIndexOfDimDescription(EDimIdentifier dimID)
        {
            int index;
            int dimCount;

            // DimID 0 is never matched and returns -1 without scanning.
            if (dimID == 0)
            {
                return -1;
            }
            else
            {
                dimCount = m_DimList.Count;

                // A linear scan that stops at the first entry whose DimID matches.
                for (index = 0; index < dimCount; ++index)
                {
                    if ((m_DimList[index] as DMDimensionDescription).DimID == dimID)
                    {
                        break;
                    }
                }
            }

            // The loop ran to its end without a break, so no entry matched.
            if (index == dimCount)
            {
                return -1;
            }
            return index;
        }

    }

   public partial class WrapperTools
   {
       /// <summary>
       /// Copies the string into an unmanaged UTF-16 buffer, passes that pointer to
       /// MileRo_2005.CSTUFF.SetCString, then frees the buffer. The native side therefore must not
       /// keep the pointer after the call. The method always returns true.
       /// </summary>
       [return: MarshalAs(UnmanagedType.U1)]
       public unsafe static bool StringToDCString(string ManagedString, MileRo.CDCString* DCString)
       {
           IntPtr pTemp = Marshal.StringToHGlobalUni(ManagedString);
           unsafe
           {
               char* USTR = (char*)(pTemp.ToPointer());

               MileRo_2005.CSTUFF.SetCString(DCString, USTR);
               
               Marshal.FreeHGlobal((IntPtr)USTR);
           }
           return true;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerObject class object
   public class InternalCPPDCObjectRef : CPPDCObjectRef
   {
       /// <summary>
       /// The raw pointer is stored as given; nothing in these wrapper classes frees it.
       /// </summary>
       private unsafe MileRo.CDCObject* m_pElement;

       public unsafe InternalCPPDCObjectRef(MileRo.CDCObject* pElement)
       {
           m_pElement = pElement;
       }

       /// <summary>
       /// Returns the pointer exactly as the constructor received it.
       /// </summary>
       public unsafe MileRo.CDCObject* Get()
       {
           return m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerImage class object
   public class InternalCPPDCImageRef : CPPDCImageRef
   {
       /// <summary>
       /// Holds the native image pointer as given; it is never replaced after construction.
       /// </summary>
       private unsafe MileRo.CDCImage* m_pElement;

       public unsafe InternalCPPDCImageRef(MileRo.CDCImage* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCImage* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Returns null both for a null ref and for a CPPDCImageRef of any other concrete type,
       /// because the as-cast fails in both cases.
       /// </summary>
       static public unsafe MileRo.CDCImage* GetImage(CPPDCImageRef pElementRef)
       {
           InternalCPPDCImageRef pElement = pElementRef as InternalCPPDCImageRef;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerImageDescription class object
   public class InternalCPPDCImageDescriptionRef_Const : CPPDCImageDescriptionRef
   {
       /// <summary>
       /// This pointer is private, so the derived class keeps its own copy.
       /// </summary>
       private unsafe MileRo.CDCImageDescription* m_pElement;

       public unsafe InternalCPPDCImageDescriptionRef_Const(MileRo.CDCImageDescription* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCImageDescription* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Also accepts InternalCPPDCImageDescriptionRef instances, because that class derives from
       /// this one.
       /// </summary>
       static public unsafe MileRo.CDCImageDescription* GetConstDCImageDescription(CPPDCImageDescriptionRef pElementRef)
       {
           InternalCPPDCImageDescriptionRef_Const pElement = pElementRef as InternalCPPDCImageDescriptionRef_Const;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerImageDescription class object
   internal class InternalCPPDCImageDescriptionRef : InternalCPPDCImageDescriptionRef_Const
   {

       /// <summary>
       /// Holds the same pointer as the base field, since the constructor passes pElement to base
       /// and also stores it here.
       /// </summary>
       private unsafe MileRo.CDCImageDescription* m_pElement;

       public unsafe InternalCPPDCImageDescriptionRef(MileRo.CDCImageDescription* pElement)
           : base(pElement)
       {
           m_pElement = pElement;
       }


       /// <summary>
       /// Hides the base Get; which one runs depends on the static type of the reference, but both
       /// return the same pointer.
       /// </summary>
       public new unsafe MileRo.CDCImageDescription* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Only refs built as this derived type pass the cast; one built as the _Const class gives
       /// null here even though its pointer is valid.
       /// </summary>
       static public unsafe MileRo.CDCImageDescription* GetDCImageDescription(CPPDCImageDescriptionRef pElementRef)
       {
           InternalCPPDCImageDescriptionRef pElement = pElementRef as InternalCPPDCImageDescriptionRef;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ MemoryIncrement class object
   class InternalCPPDCMemoryIncrementRef : CPPDCMemoryIncrementRef
   {
       /// <summary>
       /// Holds the native increment pointer given to the constructor.
       /// </summary>
       private unsafe MileRo.CDCMemoryIncrement* m_pElement;

       public unsafe InternalCPPDCMemoryIncrementRef(MileRo.CDCMemoryIncrement* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCMemoryIncrement* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Null for a null ref or for any other CPPDCMemoryIncrementRef subtype.
       /// </summary>
       static public unsafe MileRo.CDCMemoryIncrement* GetDCMemoryIncrement(CPPDCMemoryIncrementRef pElementRef)
       {
           InternalCPPDCMemoryIncrementRef pElement = pElementRef as InternalCPPDCMemoryIncrementRef;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DimensionDescription class object
   class InternalCPPDCDimensionDescriptionRef : CPPDCDimensionDescriptionRef
   {
       /// <summary>
       /// Holds the native dimension description pointer given to the constructor.
       /// </summary>
       private unsafe MileRo.CDCDimensionDescription* m_pElement;

       public unsafe InternalCPPDCDimensionDescriptionRef(MileRo.CDCDimensionDescription* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCDimensionDescription* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Null for a null ref or for any other CPPDCDimensionDescriptionRef subtype.
       /// </summary>
       static public unsafe MileRo.CDCDimensionDescription* GetDCDimensionDescription(CPPDCDimensionDescriptionRef pElementRef)
       {
           InternalCPPDCDimensionDescriptionRef pElement = pElementRef as InternalCPPDCDimensionDescriptionRef;

           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ ChannelDescription class object
   class InternalCPPDCChannelDescriptionRef : CPPDCChannelDescriptionRef
   {
       /// <summary>
       /// Holds the native channel description pointer given to the constructor.
       /// </summary>
       private unsafe MileRo.CDCChannelDescription* m_pElement;

       public unsafe InternalCPPDCChannelDescriptionRef(MileRo.CDCChannelDescription* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCChannelDescription* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Null for a null ref or for any other CPPDCChannelDescriptionRef subtype.
       /// </summary>
       static public unsafe MileRo.CDCChannelDescription* GetDCChannelDescription(CPPDCChannelDescriptionRef pElementRef)
       {
           InternalCPPDCChannelDescriptionRef pElement = pElementRef as InternalCPPDCChannelDescriptionRef;

           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerMemoryAcess class object
   class InternalCPPDCMemoryAccessRef : CPPDCMemoryAccessRef
   {
       /// <summary>
       /// Holds the native memory access pointer given to the constructor.
       /// </summary>
       private unsafe MileRo.CDCMemoryAccess* m_pElement;

       public unsafe InternalCPPDCMemoryAccessRef(MileRo.CDCMemoryAccess* pElement)
       {
           m_pElement = pElement;
       }

       /// <summary>
       /// The pointer is available only through this instance method; this class has no static
       /// accessor that casts from CPPDCMemoryAccessRef.
       /// </summary>
       public unsafe MileRo.CDCMemoryAccess* Get()
       {
           return m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerMemoryLock class object
   class InternalCPPDCMemoryLockRef : CPPDCMemoryLockRef
   {
       /// <summary>
       /// Holds the native memory lock pointer given to the constructor.
       /// </summary>
       private unsafe MileRo.CDCMemoryLock* m_pElement;

       public unsafe InternalCPPDCMemoryLockRef(MileRo.CDCMemoryLock* pElement)
       {
           m_pElement = pElement;
       }

       /// <summary>
       /// Like the memory access wrapper, this class has no static accessor, so callers need the
       /// concrete type to reach the pointer.
       /// </summary>
       public unsafe MileRo.CDCMemoryLock* Get()
       {
           return m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerGISTEventList class object
   public class InternalCPPDCGISTEventListRef : CPPDCGISTEventListRef
   {
       /// <summary>
       /// Holds the native event list pointer given to the constructor.
       /// </summary>
       private unsafe MileRo.CDCGISTEventList* m_pElement;

       public unsafe InternalCPPDCGISTEventListRef(MileRo.CDCGISTEventList* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCGISTEventList* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Null for a null ref or for any other CPPDCGISTEventListRef subtype.
       /// </summary>
       static public unsafe MileRo.CDCGISTEventList* GetGISTEventList(CPPDCGISTEventListRef pElementRef)
       {
           InternalCPPDCGISTEventListRef pElement = pElementRef as InternalCPPDCGISTEventListRef;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }


   // Wrapper class of an opaque pointer to a C++ DataContainerGISTEventListDescription class object
   public class InternalCPPDCGISTEventListDescriptionRef_Const : CPPDCGISTEventListDescriptionRef
   {
       /// <summary>
       /// Private to this class, so the derived class below stores its own copy of the pointer.
       /// </summary>
       private unsafe MileRo.CDCGISTEventListDescription* m_pElement;

       public unsafe InternalCPPDCGISTEventListDescriptionRef_Const(MileRo.CDCGISTEventListDescription* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCGISTEventListDescription* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Also accepts InternalCPPDCGISTEventListDescriptionRef instances, because that class
       /// derives from this one.
       /// </summary>
       static public unsafe MileRo.CDCGISTEventListDescription* GetConstDCGISTEventListDescription(CPPDCGISTEventListDescriptionRef pElementRef)
       {
           InternalCPPDCGISTEventListDescriptionRef_Const pElement = pElementRef as InternalCPPDCGISTEventListDescriptionRef_Const;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }


   // Wrapper class of an opaque pointer to a C++ DataContainerGISTEventListDescription class object
   class InternalCPPDCGISTEventListDescriptionRef : InternalCPPDCGISTEventListDescriptionRef_Const
   {
       /// <summary>
       /// Holds the same pointer as the base field, set from the same constructor argument.
       /// </summary>
       private unsafe MileRo.CDCGISTEventListDescription* m_pElement;

       public unsafe InternalCPPDCGISTEventListDescriptionRef(MileRo.CDCGISTEventListDescription* pElement)
           : base(pElement)
       {
           m_pElement = pElement;
       }

       /// <summary>
       /// Hides the base Get; both versions return the same pointer.
       /// </summary>
       public new unsafe MileRo.CDCGISTEventListDescription* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Only refs built as this derived type pass the cast; one built as the _Const class gives
       /// null.
       /// </summary>
       static public unsafe MileRo.CDCGISTEventListDescription* GetDCGISTEventListDescription(CPPDCGISTEventListDescriptionRef pElementRef)
       {
           InternalCPPDCGISTEventListDescriptionRef pElement = pElementRef as InternalCPPDCGISTEventListDescriptionRef;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerGISTSourceDataDescription class object
   class InternalCPPDCGISTSourceDataDescriptionRef : CPPDCGISTSourceDataDescriptionRef
   {
       /// <summary>
       /// Holds the native source data description pointer given to the constructor.
       /// </summary>
       private unsafe MileRo.CDCGISTSourceDataDescription* m_pElement;

       public unsafe InternalCPPDCGISTSourceDataDescriptionRef(MileRo.CDCGISTSourceDataDescription* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCGISTSourceDataDescription* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Null for a null ref or for any other CPPDCGISTSourceDataDescriptionRef subtype.
       /// </summary>
       static public unsafe MileRo.CDCGISTSourceDataDescription* GetDCGISTSourceDataDescription(CPPDCGISTSourceDataDescriptionRef pElementRef)
       {
           InternalCPPDCGISTSourceDataDescriptionRef pElement = pElementRef as InternalCPPDCGISTSourceDataDescriptionRef;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }

   // Wrapper class of an opaque pointer to a C++ DataContainerGISTColumnsDescriptionRef class object
   class InternalCPPDCGISTColumnsDescriptionRef : CPPDCGISTColumnsDescriptionRef
   {
       /// <summary>
       /// Holds the native columns description pointer given to the constructor.
       /// </summary>
       private unsafe MileRo.CDCGISTColumnsDescription* m_pElement;

       public unsafe InternalCPPDCGISTColumnsDescriptionRef(MileRo.CDCGISTColumnsDescription* pElement)
       {
           m_pElement = pElement;
       }

       public unsafe MileRo.CDCGISTColumnsDescription* Get()
       {
           return m_pElement;
       }

       /// <summary>
       /// Null for a null ref or for any other CPPDCGISTColumnsDescriptionRef subtype.
       /// </summary>
       static public unsafe MileRo.CDCGISTColumnsDescription* GetDCGISTColumnsDescription(CPPDCGISTColumnsDescriptionRef pElementRef)
       {
           InternalCPPDCGISTColumnsDescriptionRef pElement = pElementRef as InternalCPPDCGISTColumnsDescriptionRef;
           if (pElement == null)
           {
               return null;
           }

           return pElement.m_pElement;
       }
   }
}
