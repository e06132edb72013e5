/*
 * Holds a managed copy of one column description of a GIST event list: its name, its size in bytes
 * and its column type. The pointer constructor reads a native CDCGISTColumnsDescription at fixed
 * offsets (string at 0, 64-bit size at 8, type value at 16). Create_DCGISTColumnsDescription
 * writes the same fields back at the same offsets, so both methods depend on that native layout.
 * Column types are translated by name in both directions between GlobalModule.eGISTColumnType and
 * EDMColumnType, and any other value throws DMException. Clone and Equals work on the three
 * private fields only.
 */
using System;
using MileRo;

namespace TaldeVel
{
    public class DMGISTColumnsDescription : ICloneable
    {
        #region Constructor
        unsafe public DMGISTColumnsDescription(CPPDCGISTColumnsDescriptionRef pGISTColumnsDescriptionRef)
        {
            CDCGISTColumnsDescription * pGISTColumnsDescrp = InternalCPPDCGISTColumnsDescriptionRef.GetDCGISTColumnsDescription(pGISTColumnsDescriptionRef);

            // The name is copied out of the native string's data as a zero-terminated run of
            // sbyte, so the object keeps no pointer into native memory.
            m_Name = new string((sbyte *)GlobalModule.GetDCStringData((CDCString *)pGISTColumnsDescrp));
            // The signed 64-bit value at offset 8 is reinterpreted as ulong. A negative native
            // value therefore becomes a huge size: for example, -1 gives 18446744073709551615.
            m_SizeInByte = (ulong)(*(Int64*)((byte*)pGISTColumnsDescrp + 8));
            // The native type at offset 16 is mapped case by case rather than cast, so the two
            // enums need not share numeric values.
            switch(*(GlobalModule.eGISTColumnType*)((byte*)pGISTColumnsDescrp + 16))
            {
                case GlobalModule.eGISTColumnType.eINT_COLTYPE:
                    {
                        m_ColumnType = EDMColumnType.eINT_COLTYPE;
                        break;
                    }
                case GlobalModule.eGISTColumnType.eUINT_COLTYPE:
                    {
                        m_ColumnType = EDMColumnType.eUINT_COLTYPE;
                        break;
                    }
                case GlobalModule.eGISTColumnType.eFLOAT_COLTYPE:
                    {
                        m_ColumnType = EDMColumnType.eFLOAT_COLTYPE;
                        break;
                    }
                case GlobalModule.eGISTColumnType.eSTRING_COLTYPE:
                    {
                        m_ColumnType = EDMColumnType.eSTRING_COLTYPE;
                        break;
                    }
                default:
                    {
                        // A native type outside the four known ones, including an undefined value,
                        // makes construction fail.
                        throw new DMException(DMExceptionIDs.DM_NONE_OF_ALLOWED_VALUES);
                    }
            }
        }

        /// <summary>
        /// Gives a blank description that Clone then fills field by field. Because its type is
        /// eUndef, Create_DCGISTColumnsDescription throws if called on it as is.
        /// </summary>
        public DMGISTColumnsDescription()
            : base()
        {
            m_Name = "";
            m_SizeInByte = 0;
            m_ColumnType = EDMColumnType.eUndef;
        }
        #endregion
        #region Public Enums & Structs
        /// <summary>
        /// eUndef is -1, outside the 1 to 4 range of real column types. Only the last four values
        /// have native counterparts.
        /// </summary>
        public enum EDMColumnType : int
        {
            eUndef = -1,

            eINT_COLTYPE = 1,
            eUINT_COLTYPE = 2,
            eFLOAT_COLTYPE = 3,
            eSTRING_COLTYPE = 4
        };

        #endregion

        #region Additional Properties

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public ulong SizeInByte
        {
            get
            {
                return m_SizeInByte;
            }
        }

        public EDMColumnType ColumnType
        {
            get
            {
                return m_ColumnType;
            }
        }
        #endregion


        private string m_Name;
        private ulong m_SizeInByte;
        private EDMColumnType m_ColumnType;

        /// <summary>
        /// Writes this description into the native struct behind the reference at the same offsets
        /// the pointer constructor reads. It returns true whenever it does not throw.
        /// </summary>
        unsafe public bool Create_DCGISTColumnsDescription(CPPDCGISTColumnsDescriptionRef pGISTColumnsDescriptionRef)
        {
            CDCGISTColumnsDescription * pGISTColumnsDescrp = InternalCPPDCGISTColumnsDescriptionRef.GetDCGISTColumnsDescription(pGISTColumnsDescriptionRef);

            // The name is written first, then the size at offset 8. The ulong to Int64 cast is
            // unchecked, so sizes above Int64.MaxValue are stored as negative numbers.
            WrapperTools.StringToDCString(m_Name, (CDCString *)pGISTColumnsDescrp);
            *(Int64 *)((byte *)pGISTColumnsDescrp + 8) = (Int64)m_SizeInByte;
            switch (m_ColumnType)
                {
                case EDMColumnType.eINT_COLTYPE:
                    {
                        *(GlobalModule.eGISTColumnType*)((byte*)pGISTColumnsDescrp + 16) = GlobalModule.eGISTColumnType.eINT_COLTYPE;
                        break;
                    }
                case EDMColumnType.eUINT_COLTYPE:
                    {
                        *(GlobalModule.eGISTColumnType*)((byte*)pGISTColumnsDescrp + 16) = GlobalModule.eGISTColumnType.eUINT_COLTYPE;
                        break;
                    }
                case EDMColumnType.eFLOAT_COLTYPE:
                    {
                        *(GlobalModule.eGISTColumnType*)((byte*)pGISTColumnsDescrp + 16) = GlobalModule.eGISTColumnType.eFLOAT_COLTYPE;
                        break;
                    }
                case EDMColumnType.eSTRING_COLTYPE:
                    {
                        *(GlobalModule.eGISTColumnType*)((byte*)pGISTColumnsDescrp + 16) = GlobalModule.eGISTColumnType.eSTRING_COLTYPE;
                        break;
                    }
                // eUndef and any unknown value throw only after the name and size have already
                // been written, which leaves the native struct partly updated.
                default:
                    {
                        throw new DMException(DMExceptionIDs.DM_NONE_OF_ALLOWED_VALUES);
                    }
                }
            return true;
        }

        /// <summary>
        /// Compares the three fields, using ordinal equality for the name. This is an overload, so
        /// object.Equals(object) and hash-based lookups still use reference identity. A null
        /// argument throws NullReferenceException on the first field access.
        /// </summary>
        public bool Equals(DMGISTColumnsDescription pOther)
        {
            if ((pOther.m_Name == m_Name) &&
                (pOther.m_SizeInByte == m_SizeInByte) &&
                (pOther.m_ColumnType == m_ColumnType))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Produces a field-for-field copy. The new object shares the same name string instance,
        /// which cannot change because strings are immutable.
        /// </summary>
        public virtual object Clone()
        {
            DMGISTColumnsDescription newDMGISTColumnsDesc = new DMGISTColumnsDescription();
            newDMGISTColumnsDesc.m_Name = this.m_Name;
            newDMGISTColumnsDesc.m_SizeInByte = this.m_SizeInByte;
            newDMGISTColumnsDesc.m_ColumnType = this.m_ColumnType;

            return newDMGISTColumnsDesc;
        }

    }
}
