/*
 * Holds a managed copy of one source-data record of a GIST event list: a series ID, an experiment
 * path and an image name. The pointer constructor reads the native CDCGISTSourceDataDescription at
 * fixed offsets (32-bit ID at 0, strings at 4 and 12). Create_DCGISTSourceDataDescription writes
 * the same offsets back, so both methods depend on that native layout. Clone and Equals work on
 * the three private fields only.
 */
using System;
using MileRo;

namespace TaldeVel
{
    public class DMGISTSourceDataDescription : ICloneable
    {
        #region Constructor
        unsafe public DMGISTSourceDataDescription(CPPDCGISTSourceDataDescriptionRef pGISTSourceDataDescriptionRef)
        {
            CDCGISTSourceDataDescription * pGISTSourceDataDescrp = InternalCPPDCGISTSourceDataDescriptionRef.GetDCGISTSourceDataDescription(pGISTSourceDataDescriptionRef);

            // The ID is the first 4 bytes, and the two native strings follow 8 bytes apart, so
            // this layout gives the first string 8 bytes.
            m_SeriesID = *(UInt32*)((byte*)pGISTSourceDataDescrp + 0); 
            // Both strings are copied into managed memory as zero-terminated sbyte runs, so the
            // object keeps no pointer into the native struct.
            m_ExperimentPath = new string((sbyte *)GlobalModule.GetDCStringData((CDCString *)((byte*)pGISTSourceDataDescrp + 4)));
            m_ImageName = new string((sbyte *)GlobalModule.GetDCStringData((CDCString *)((byte*)pGISTSourceDataDescrp + 12)));
        }

        /// <summary>
        /// Blank record with series 0 and empty strings, which Clone overwrites field by field.
        /// </summary>
        public DMGISTSourceDataDescription()
            : base()
        {
            m_SeriesID = 0;
            m_ExperimentPath = "";
            m_ImageName = "";
        }
        #endregion

        #region Additional Properties

        public uint SeriesID
        {
            get
            {
                return m_SeriesID;
            }
        }

        public string ExperimentPath
        {
            get
            {
                return m_ExperimentPath;
            }
        }

        public string ImageName
        {
            get
            {
                return m_ImageName;
            }
        }
        #endregion

        #region members
        private UInt32 m_SeriesID;
        private string m_ExperimentPath;
        private string m_ImageName;
        #endregion
        /// <summary>
        /// Writes the ID first, then both strings, at the offsets the pointer constructor reads. It
        /// returns true whenever nothing throws.
        /// </summary>
        unsafe public bool Create_DCGISTSourceDataDescription(CPPDCGISTSourceDataDescriptionRef pGISTSourceDataDescriptionRef)
        {
            CDCGISTSourceDataDescription * pGISTSourceDataDescrp = InternalCPPDCGISTSourceDataDescriptionRef.GetDCGISTSourceDataDescription(pGISTSourceDataDescriptionRef);

            *(UInt32 *)((byte *)pGISTSourceDataDescrp + (0)) = m_SeriesID;

            WrapperTools.StringToDCString(m_ExperimentPath, (CDCString *)((byte *)pGISTSourceDataDescrp + 4));
            WrapperTools.StringToDCString(m_ImageName, (CDCString *)((byte *)pGISTSourceDataDescrp + 12));

            return true;
        }

        /// <summary>
        /// An overload that compares strings by ordinal equality. A null argument throws
        /// NullReferenceException, and object.Equals(object) still uses reference identity.
        /// </summary>
        public bool Equals(DMGISTSourceDataDescription pOther)
        {
            if ((pOther.m_SeriesID == m_SeriesID) &&
                (pOther.m_ExperimentPath == m_ExperimentPath) &&
                (pOther.m_ImageName == m_ImageName))
            {
                return true;
            }

            return false;
        }

        public virtual object Clone()
        {
            DMGISTSourceDataDescription newDMGISTSourceDataDesc = new DMGISTSourceDataDescription();
            newDMGISTSourceDataDesc.m_SeriesID = this.m_SeriesID;
            newDMGISTSourceDataDesc.m_ExperimentPath = this.m_ExperimentPath;
            newDMGISTSourceDataDesc.m_ImageName = this.m_ImageName;

            return newDMGISTSourceDataDesc;
        }
    }
}
