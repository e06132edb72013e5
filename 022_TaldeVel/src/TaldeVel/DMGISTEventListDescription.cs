/*
 * Holds the managed metadata of a GIST event list: version strings, creation date, event count,
 * image geometry, acquisition values, and two ArrayLists of column and source-data descriptions.
 * The properties only read the fields. Column sizes drive the memory figures:
 * CalculateColumnMemorySize gives bytes per event, CalculateMemorySize multiplies that by
 * NumberOfEvents, and RequiredMemorySize reports the result without the allocation minimum. Clone
 * copies only the list entries, each deeply, while Equals compares the two lists by reference.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.Diagnostics;
using System.Xml;
using System.IO;

namespace TaldeVel
{
    [DefaultMember("Item")]
    public partial class DMGISTEventListDescription : ICloneable
    {
        #region members
        private uint m_dVersion;
        private string m_LASAFVersion;
        private string m_CreationDate;
        private ulong m_ullNumberOfEvents;
        private Size m_OrginalImageSize;
        private double m_nPixelSizeNM;
        private uint m_uiNumberOfChannels;
        private double m_nThreshold;
        private double m_nGain;
        private Rectangle m_FieldOfView;
        /// <summary>
        /// Untyped list whose entries are cast to DMGISTColumnsDescription. A null list counts as
        /// empty in the count and size members.
        /// </summary>
        private ArrayList m_ColumnDescList;
        /// <summary>
        /// Untyped list whose entries are cast to DMGISTSourceDataDescription. A null list counts
        /// as empty everywhere except resetForMerging.
        /// </summary>
        private ArrayList m_SourceDataDescList;
        #endregion
        #region Additional Properties

        public uint Version
        {
            get
            {
                return m_dVersion;
            }
        }

        public string LASAFVersion
        {
            get
            {
                return m_LASAFVersion;
            }
        }

        public string CreationDate
        {
            get
            {
                return m_CreationDate;
            }
        }

        public ulong NumberOfEvents
        {
            get
            {
                return m_ullNumberOfEvents;
            }
        }

        public Size OrginalImageSize
        {
            get
            {
                return m_OrginalImageSize;
            }
        }

        public double Threshold
        {
            get
            {
                return m_nThreshold;
            }
        }

        public double Gain
        {
            get
            {
                return m_nGain;
            }
        }

        public Rectangle FieldOfView
        {
            get
            {
                return m_FieldOfView;
            }
        }

        public double PixelSizeNM
        {
            get
            {
                return m_nPixelSizeNM;
            }
        }

        public uint NumberOfChannels
        {
            get
            {
                return m_uiNumberOfChannels;
            }
        }

        /// <summary>
        /// Reads the count through a local copy of the list reference and reports 0 when the list
        /// is null.
        /// </summary>
        public uint NumberOfColumnDesc
        {
            get
            {
                int iCount = 0;
                ArrayList list = m_ColumnDescList;
                if (null != list)
                {
                    iCount = list.Count;
                }
                return (uint)iCount;
            }
        }

        public uint NumberOfSourceDataDesc
        {
            get
            {
                int iCount = 0;
                ArrayList list = m_SourceDataDescList;
                if (null != list)
                {
                    iCount = list.Count;
                }
                return (uint)iCount;
            }
        }
        #endregion

        /// <summary>
        /// Returns the image name of the first source description whose SeriesID matches, or null
        /// when none matches or the list is empty or null. After a match the loop keeps running but
        /// compares nothing more. An entry of another type makes the as cast give null, and reading
        /// SeriesID on it then throws.
        /// </summary>
        public string GetSourceDataImageName(uint seriesId)
        {
            uint index;
            string retVal = null;

            uint count = NumberOfSourceDataDesc;
            for (index = 0; index < count; index++)
            {
                if (null != m_SourceDataDescList)
                {
                    if (retVal is null)
                    {
                        DMGISTSourceDataDescription desc = m_SourceDataDescList[(int)index] as DMGISTSourceDataDescription;
                        if (desc.SeriesID == seriesId)
                        {
                            retVal = (desc.ImageName);
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Empties the list in place, so the same instance stays attached. A null list is left
        /// null.
        /// </summary>
        public void RemoveAllColumnDescriptions()
        {
            ArrayList list = m_ColumnDescList;
            if (null != list)
            {
                list.Clear();
            }
        }

        public void RemoveAllSourceDataDescriptions()
        {
            ArrayList list = m_SourceDataDescList;
            if (null != list)
            {
                list.Clear();
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Only the two lists are copied into the new object. Its scalar fields keep whatever the
        /// parameterless constructor gives them.
        /// </summary>
        public virtual object Clone()
        {
            DMGISTEventListDescription newObj = new DMGISTEventListDescription();

            if (null != m_ColumnDescList)
            {
                uint count = NumberOfColumnDesc;
                if (0 < count)
                {
                    uint i;
                    for (i = 0; i < count; i++)
                    {
                        // Each entry is cast and cloned, so the copy shares no description objects
                        // with the source. A non-column entry throws InvalidCastException.
                        newObj.m_ColumnDescList.Add(((DMGISTColumnsDescription)m_ColumnDescList[(int)i]).Clone());
                    }
                }
            }

            if (null != m_SourceDataDescList)
            {
                uint count = NumberOfSourceDataDesc;
                if (0 < count)
                {
                    uint i;
                    for (i = 0; i < count; i++)
                    {
                        newObj.m_SourceDataDescList.Add(((DMGISTSourceDataDescription)m_SourceDataDescList[(int)i]).Clone());
                    }
                }
            }
            return newObj;
        }

        #endregion

        /// <summary>
        /// Scalars are compared by value, and Size and Rectangle by their == operators. The two
        /// lists, however, are compared by reference, so separate lists with equal contents make
        /// the result false. A NaN pixel size, threshold or gain also makes it false, even against
        /// the same object.
        /// </summary>
        public bool Equals(DMGISTEventListDescription pOther)
        {
            bool returnValue = ((m_dVersion == pOther.m_dVersion) &&
                                    (m_LASAFVersion == pOther.LASAFVersion) &&
                                    (m_CreationDate == pOther.m_CreationDate) &&
                                    (m_ullNumberOfEvents == pOther.m_ullNumberOfEvents) &&
                                    (m_OrginalImageSize == pOther.m_OrginalImageSize) &&
                                    (m_nPixelSizeNM == pOther.m_nPixelSizeNM) &&
                                    (m_uiNumberOfChannels == pOther.m_uiNumberOfChannels) &&
                                    (m_nThreshold == pOther.m_nThreshold) &&
                                    (m_nGain == pOther.m_nGain) &&
                                    (m_FieldOfView == pOther.FieldOfView) &&
                                    (m_ColumnDescList == pOther.m_ColumnDescList) &&
                                    (m_SourceDataDescList == pOther.m_SourceDataDescList));
            return returnValue;
        }

        /// <summary>
        /// With events, the result is the per-event column bytes times the event count. For
        /// example, columns of 8, 4, 4 and 4 bytes with 1000 events give 20 * 1000 = 20000. With no
        /// events, the allocation variant returns one event's column bytes, but never less than 1,
        /// while the other variant returns 0. The multiplication is unchecked and wraps on
        /// overflow.
        /// </summary>
        public UInt64 CalculateMemorySize(bool bForAllocate)
        {
            UInt64 retValue;
            if (0 == NumberOfEvents)
            {
                if (bForAllocate == true)
                {
                    if (1 > CalculateColumnMemorySize())
                    {
                        retValue = 1;
                    }
                    else
                    {
                        retValue = CalculateColumnMemorySize();
                    }
                }
                else
                {
                    retValue = 0;
                }
            }
            else
            {
                retValue = CalculateColumnMemorySize() * NumberOfEvents;
            }
            return retValue;
        }

        /// <summary>
        /// Sums SizeInByte over every entry that is a DMGISTColumnsDescription and skips anything
        /// else. For example, three 4-byte columns give 12.
        /// </summary>
        public UInt64 CalculateColumnMemorySize()
        {
            UInt64 size = 0;
            if (null != m_ColumnDescList)
            {
                uint i;
                uint count = NumberOfColumnDesc;
                for (i = 0; i < count; i++)
                {
                    DMGISTColumnsDescription desc = m_ColumnDescList[(int)i] as DMGISTColumnsDescription;
                    if (null != desc)
                    {
                        size += desc.SizeInByte;
                    }
                }
            }
            return size;
        }

        /// <summary>
        /// Uses the non-allocating variant, so a description with no events reports 0 rather than
        /// the 1-byte minimum.
        /// </summary>
        public UInt64 RequiredMemorySize
        {
            get
            {
                return CalculateMemorySize(false);
            }
        }

        public string GetXMLAsString()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node;

            node = doc.CreateNode(XmlNodeType.Element, "GISTEventListDescription", null);
            doc.AppendChild(node);
            System.Diagnostics.Debug.Assert(false, "Function implementation nor finalized!");

            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            doc.WriteTo(xw);

            return sw.ToString();
        }

        /// <summary>
        /// Zeroes NumberOfEvents and empties the source list while keeping the column descriptions.
        /// CalculateColumnMemorySize is therefore unchanged, but RequiredMemorySize drops to 0.
        /// Unlike the other members, this one reads m_SourceDataDescList without a null check.
        /// </summary>
        public void resetForMerging()
        {
            m_ullNumberOfEvents = 0;
            m_SourceDataDescList.Clear();
        }
    }
}
