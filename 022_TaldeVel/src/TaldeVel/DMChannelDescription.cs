/*
 * Holds a managed copy of a native channel description and moves it between managed fields and the
 * native structure by raw pointer offsets. The constructor reads every field through Init.
 * Create_DCChannelDescription writes them back into a caller-supplied native description at the
 * same offsets, so the two methods must stay in step with each other and with the native layout.
 * Clone builds a copy of all fields, and Equals compares all of them, including the BytesInc and
 * BitInc of MemoryOffset.
 */
using System;


namespace TaldeVel
{        
    public partial class DMChannelDescription : ICloneable
    {        
        /// <summary>
        /// The first three fields sit in the native description's leading three 32-bit ints, at
        /// byte offsets 0, 4 and 8.
        /// </summary>
        public EDataType DataType;
        public EChannelTag ChannelTag; 
        /// <summary>
        /// Stored natively as an int, so Init and Create_DCChannelDescription cast it through int
        /// in both directions.
        /// </summary>
        public UInt32 Resolution;
        public string NameOfMeasuredQuantity;
        /// <summary>
        /// Min and Max are doubles at byte offsets 24 and 32. Equals compares them with ==, so a
        /// NaN in either makes two descriptions unequal, even to themselves.
        /// </summary>
        public double Min;
        public double Max;
        public string Unit;
        public string LUTName; 
        public bool bLUTInverted;
        /// <summary>
        /// Built from the native memory increment embedded at byte offset 64. Equals compares only
        /// its BytesInc and BitInc.
        /// </summary>
        public DMMemoryIncrement MemoryOffset;                

        //////////////////////////////////////////////////////////////////////////////////////        
	    public DMChannelDescription(CPPDCChannelDescriptionRef pDCChanDescRef)		
	    {				        
            // All fields are copied from the native description here, once, so later changes to
            // the native data are not seen by this object.
            Init(pDCChanDescRef);
	    }           
        //////////////////////////////////////////////////////////////////////////
        public bool Create_DCChannelDescription(CPPDCChannelDescriptionRef pDCChanDesc)
        {                                                               
            unsafe
            {
                // Every write below is relative to this pointer, so the target structure must
                // already exist.
                MileRo.CDCChannelDescription *pInternalChanDesc = InternalCPPDCChannelDescriptionRef.GetDCChannelDescription(pDCChanDesc);
                MileRo.CDCString *ps;
             
                // The three strings are written first, at offsets 12 (quantity name), 48 (LUT
                // name) and 40 (unit). Each is converted in place by StringToDCString.
                ps = (MileRo.CDCString*)((byte*)pInternalChanDesc + 12);           
                WrapperTools.StringToDCString(NameOfMeasuredQuantity, ps);
            
                ps = (MileRo.CDCString*)((byte*)pInternalChanDesc + 48);           
                WrapperTools.StringToDCString(LUTName, ps);
            
                ps = (MileRo.CDCString*)((byte*)pInternalChanDesc + 40);           
                WrapperTools.StringToDCString(Unit, ps);
      
                *((int*)pInternalChanDesc + 0) = (int)DataType;        
                *((int*)pInternalChanDesc + 1) = (int)ChannelTag; 
                *((int*)pInternalChanDesc + 2) = (int)Resolution;

				// Min and Max go to the same offsets, 24 and 32, that Init reads them from.
				double* pdResult;
				pdResult = (double*)((byte*)pInternalChanDesc + 24);
				*pdResult = Min;
				pdResult = (double*)((byte*)pInternalChanDesc + 32);
				*pdResult = Max;
				
				// A C# bool is written as one byte at offset 56; Init reads that byte back and
				// treats any non-zero value as true.
				bool* pbResult;
				pbResult = (bool*)((byte*)pInternalChanDesc + 56);
				*pbResult = bLUTInverted;
								                        
                // The increment embedded at offset 64 is wrapped and then filled by MemoryOffset
                // itself, rather than field by field here.
                InternalCPPDCMemoryIncrementRef p = new InternalCPPDCMemoryIncrementRef((MileRo.CDCMemoryIncrement*)((byte*)pInternalChanDesc + 64));
                MemoryOffset.Create_DCMemoryIncrement(p);
            }                
            // No path in this method returns false.
            return true;
        }

        #region ICloneable Members        

        public virtual object Clone()
        {
            DMChannelDescription NewInstance = new DMChannelDescription();
            NewInstance.DataType = DataType;
            NewInstance.ChannelTag = ChannelTag;
            NewInstance.Resolution = Resolution;
            // String.Clone returns the same instance, so the copy shares these immutable strings;
            // the calls need non-null string fields.
            NewInstance.NameOfMeasuredQuantity = NameOfMeasuredQuantity.Clone() as string;
            NewInstance.Min = Min;
            NewInstance.Max = Max;
            NewInstance.Unit = Unit.Clone() as string;
            NewInstance.LUTName = LUTName.Clone() as string;
            NewInstance.bLUTInverted = bLUTInverted;
            // The copy is taken from MemoryOffset's own Clone; the as cast gives null if that
            // returns another type.
            NewInstance.MemoryOffset = MemoryOffset.Clone() as DMMemoryIncrement;
            
            return NewInstance;
        }

        #endregion

        /// <summary>
        /// Tests the fields in turn and returns true only if every one matches. String fields use
        /// String.Equals, which is ordinal and case-sensitive, and pOther, its strings and its
        /// MemoryOffset must be non-null.
        /// </summary>
        public bool Equals(DMChannelDescription pOther)
        {
            bool bResult = false;            
            DMMemoryIncrement MemoryOffsetOther;

            if(pOther.DataType == DataType)
            {
                if(pOther.ChannelTag == ChannelTag)
                {
                    if(pOther.Resolution == Resolution)
                    {
                        if(pOther.NameOfMeasuredQuantity.Equals(NameOfMeasuredQuantity))
                        {							
                            if(pOther.Min == Min)
                            {
                                if(pOther.Max == Max)    
                                {
                                    if(pOther.Unit.Equals(Unit))
                                    {                                    
                                        if(pOther.LUTName.Equals(LUTName))
                                        {
                                            if(pOther.bLUTInverted == bLUTInverted)
                                            {
                                                MemoryOffsetOther = pOther.MemoryOffset;
                                                if(MemoryOffsetOther.BytesInc == MemoryOffset.BytesInc)
                                                {
                                                    if(MemoryOffsetOther.BitInc == MemoryOffset.BitInc)
                                                    {
                                                        bResult = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }                
                        }
                    }
                }
            }

            return bResult; 
        }
                
        /// <summary>
        /// The native layout is ints at offsets 0, 4 and 8, strings at 12, 40 and 48, doubles at 24
        /// and 32, a flag byte at 56 and the memory increment at 64.
        /// </summary>
        private unsafe void Init(CPPDCChannelDescriptionRef pDCChanDescRef)
        {
            MileRo.CDCChannelDescription *pInternalChanDesc = InternalCPPDCChannelDescriptionRef.GetDCChannelDescription(pDCChanDescRef);
                        
            DataType                        = (EDataType)(*((int*)pInternalChanDesc + 0)); 
            ChannelTag                      = (EChannelTag)(*((int*)pInternalChanDesc + 1)); 
            Resolution                      = (uint)(*((int*)pInternalChanDesc + 2)); 
            // DCStringToCharSZ yields a char pointer, and new string copies the characters up to
            // the terminating zero into managed memory.
            NameOfMeasuredQuantity          = new string(CPPDCString.DCStringToCharSZ((MileRo.CDCString*)((byte*)pInternalChanDesc + 12))); 
            Min                             = *(double*)((byte*)pInternalChanDesc + 24);  
            Max                             = *(double*)((byte*)pInternalChanDesc + 32);  
            Unit                            = new string(CPPDCString.DCStringToCharSZ((MileRo.CDCString*)((byte*)pInternalChanDesc + 40))); 
            LUTName                         = new string(CPPDCString.DCStringToCharSZ((MileRo.CDCString*)((byte*)pInternalChanDesc + 48))); 
            bLUTInverted                    = *((byte*)pInternalChanDesc + 56) != 0;                         
            // MemoryOffset is constructed from a reference to offset 64 inside the same native
            // structure.
            MemoryOffset                    = new DMMemoryIncrement(new InternalCPPDCMemoryIncrementRef((MileRo.CDCMemoryIncrement*)((byte*)pInternalChanDesc + 64)));
        }         
    }    
}
