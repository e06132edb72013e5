using System;


namespace TaldeVel
{
    /// <summary>
    /// Description of a physical dimension, i.e. of some kind of quantity on which measurements depend
    /// </summary>
    public partial class DMDimensionDescription : ICloneable
    {
        #region Data Members
        
        /// <summary>
        /// Identifier of the quantity in question - see EDimIdentifier.
        /// </summary>
        public EDimIdentifier DimID;
        
        /// <summary>
        /// How many elements along this dimension exist, i.e. how many measurements have been taken. 
        /// </summary>
        public UInt64 NumberOfElements;

        /// <summary>    
        /// This is the physical value that has been measured for index zero along this dimension.
        /// Physical values associated with higher indices are calculated according to Length and NumberOfElements.
        /// This will not work for non-eqidistant measurements, yet. So if DimensionType is not equidistant, Origin
        /// and Length are not considered. If you need to save nonequidistant measurements, you have to create a
        /// calibration or some other external way to find out the values.
        /// </summary>
        public Double Origin;

        /// <summary>
        /// This is the total length of the dimension, i.e. from valOrigin to theend of the measurement range.
        /// </summary>
        public Double Length;

        /// <summary>
        /// Contains the unit of the physical values.
        /// </summary>
        String m_Unit;

        /// <summary>
        /// Every dimension element might consist of more than one physical value. In that case this tells you how the values are stored.
        /// </summary>
        DMMemoryIncrement m_MemoryIncrement;

        /// <summary>
        /// Contains unique identifier tags for every dimension specified in EDimIdentifier.
        /// </summary>
        static String[] DimensionTagList
            = {
                  "n.a.",
                  "x",
                  "y",
                  "z",
                  "t",
                  "λ",
                  "°",
                  "n",
                  "n",
                  "Λ",
                  "s",
                  "l"
              };

        /// <summary>
        /// Contains unique identifier tags for every dimension specified in EDimIdentifier.
        /// </summary>
        static String[] DimensionNameTagList
            = {
                  "",
                  "x",
                  "y",
                  "z",
                  "t",
                  "la",
                  "r",
                  "n",
                  "n",
                  "LA",
                  "s",
                  "l"
              };

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor copying from the unmanaged wrapper object.
        /// </summary>
        /// <param name="pDimensionDescriptionRef"></param>
        public DMDimensionDescription(CPPDCDimensionDescriptionRef pDimensionDescriptionRef)
        {
            unsafe
            {
                MileRo.CDCDimensionDescription* pDimensionDescription =
                    InternalCPPDCDimensionDescriptionRef.GetDCDimensionDescription(pDimensionDescriptionRef);

                DimID = (EDimIdentifier)(pDimensionDescription->DimID);

                NumberOfElements = (UInt64)(pDimensionDescription->NumberOfElements);

                Origin = pDimensionDescription->Origin;

                Length = pDimensionDescription->Length;

                // The unit text is copied into a new managed string, so it stays valid after the
                // native structure is released.
                m_Unit = new String(WrapperTools.DCStringToString(&(pDimensionDescription->Unit)));

                // The increment is read through a reference to the embedded native field, which
                // keeps it in step with the unit and other values read above.
                m_MemoryIncrement = new DMMemoryIncrement(new InternalCPPDCMemoryIncrementRef(&(pDimensionDescription->MemoryIncrement)));
            }
        }

        /// <summary>
        /// Defaut Constructor
        /// </summary>
        public DMDimensionDescription()
        {
            DimID = EDimIdentifier.eDim_void;
            NumberOfElements = 0;
            Origin = 0;
            Length = 0;
            m_Unit = "";
            m_MemoryIncrement = new DMMemoryIncrement();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Contains the unit of the physical values.
        /// </summary>
        public String Unit
        {
            get
            {
                return m_Unit;
            }
            set
            {
                if (value != null)
                {
                    // Null is stored as an empty string, so Unit is never null and Equals can call
                    // Unit.Equals without a null check.
                    m_Unit = value.Clone() as String;
                }
                else
                {
                    m_Unit = "";
                }
                
            }
        }
        
        /// <summary>
        /// Every dimension element might consist of more than one physical value. In that case this tells you how the values are stored.
        /// </summary>
        public DMMemoryIncrement MemoryIncrement
        {
            get
            {
                return m_MemoryIncrement;
            }
            set
            {
                // A copy is stored, so later changes to the caller's object do not reach this
                // description; a null value throws here.
                m_MemoryIncrement = value.Clone() as DMMemoryIncrement;
            }
        }

        /// <summary>
        /// Method to query an unique tag for every dimension.
        /// </summary>
        /// <returns></returns>
        public String DimensionTag
        {
            get
            {
                EDimIdentifier idx = DimID;

                // The unsigned cast also sends negative enum values to the else branch instead of
                // indexing out of range.
                if (((UInt64)idx) < (UInt64)(DimensionTagList.Length))
                {
                    return DimensionTagList[(int)idx];
                }
                else
                {
                    // An unknown ID gives an empty string here, while GetDimensionTagFor gives
                    // "n.a." for the same case.
                    return "";
                }
            }
        }

        public String DimensionNameTag
        {
            get
            {
                EDimIdentifier idx = DimID;

                if (((UInt64)idx) < (UInt64)(DimensionNameTagList.Length))
                {
                    return DimensionNameTagList[(int)idx];
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Helper function: Copies **this* to corresponding unmanaged memory
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Create_DCDimensionDescription(CPPDCDimensionDescriptionRef pDimensionDescriptionRef)
        {
            unsafe
            {
                MileRo.CDCDimensionDescription* pDimensionDescription =
                    InternalCPPDCDimensionDescriptionRef.GetDCDimensionDescription(pDimensionDescriptionRef);
                
                pDimensionDescription->DimID = (MileRo.EDCDimIdentifier)DimID;

                pDimensionDescription->Length = Length;

                pDimensionDescription->Origin = Origin;

                // A count above Int64.MaxValue wraps to negative in the native field.
                pDimensionDescription->NumberOfElements = (Int64)NumberOfElements;

                // Unit is never null here, because both constructors and the setter store "" in
                // place of null.
                WrapperTools.StringToDCString(m_Unit, &(pDimensionDescription->Unit));

                m_MemoryIncrement.Create_DCMemoryIncrement(new InternalCPPDCMemoryIncrementRef(
                                                               &(pDimensionDescription->MemoryIncrement)));
            }
            return true;
        }

        /// <summary>
        /// Returns a unique tag for each dimension specified in EDimIdentifier.
        /// </summary>
        /// <param name="DimensionID"></param>
        /// <returns></returns>
        public static String GetDimensionTagFor(EDimIdentifier DimensionID)
        {
            if (((UInt64)DimensionID) < (UInt64)(DimensionTagList.Length ))
            {
                return DimensionTagList[(int)DimensionID];
            }
            else
            {
                return "n.a.";
            }
        }

        /// <summary>
        /// Returns a unique tag for each dimension specified in EDimIdentifier.
        /// </summary>
        /// <param name="DimensionID"></param>
        /// <returns></returns>
        public static String GetDimensionNameTagFor(EDimIdentifier DimensionID)
        {
            if (((UInt64)DimensionID) < (UInt64)(DimensionNameTagList.Length))
            {
                return DimensionNameTagList[(int)DimensionID];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// returns the EDimIdentifier corresponding to the given Tag
        /// </summary>
        /// <param name="DimensionTag"></param>
        public static EDimIdentifier GetDimensionIDFor(String DimensionTag)
        {
            // An unknown or null tag gives index -1, which Math.Max turns into 0, the first
            // identifier. "n" appears twice in the list, so that tag always maps to the first of
            // the two IDs.
            return (EDimIdentifier)(Math.Max(0, Array.IndexOf(DimensionTagList, DimensionTag)));
        }

        /// <summary>
        /// Return true if **this equals pOther
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Equals(DMDimensionDescription pOther)
        {
            // Length and Origin are compared with exact double equality, so values that differ
            // only by rounding count as different. A null pOther throws.
            return (
                       pOther.DimID == DimID
                       && pOther.Length == Length 
                       && pOther.Origin == Origin 
                       && pOther.NumberOfElements == NumberOfElements 
                       && pOther.Unit.Equals(Unit)
                       && pOther.MemoryIncrement.BytesInc == MemoryIncrement.BytesInc
                       && pOther.MemoryIncrement.BitInc == MemoryIncrement.BitInc
                       
                   );
        }

        /// <summary>
        /// Elements are spread evenly from Origin to Origin + Length, so the last index lands on
        /// the end of the range. For example, Origin 10, Length 4 and 5 elements give a spacing of
        /// 1 and the values 10, 11, 12, 13 and 14.
        /// </summary>
        public Double GetPhysicalValueOfElement(UInt64 index)
        {
            UInt64 nMinusOne;
            Double dDistance = 0.0;
            nMinusOne = NumberOfElements;
            // With zero or one element the spacing stays 0, so every index returns Origin and the
            // division by zero is avoided.
            if (nMinusOne > 1)
            {
                dDistance = Length / (nMinusOne - (UInt64)1);
            }

            // The index is not checked against NumberOfElements, so larger indices extrapolate
            // past the end of the range.
            return Origin + index * dDistance;
        }

        /// <summary>
        /// Clones *this and returns the clone.
        /// </summary>
        public virtual object Clone()
        {
            DMDimensionDescription Clone = new DMDimensionDescription();

            Clone.DimID = DimID;
            Clone.Length = Length;
            Clone.Origin = Origin;
            Clone.NumberOfElements = NumberOfElements;
            // The Unit and MemoryIncrement setters copy their values, so the clone shares no
            // objects with this instance.
            Clone.Unit = Unit;
            Clone.MemoryIncrement = m_MemoryIncrement;

            return Clone;
        }

        #endregion
    }
}
