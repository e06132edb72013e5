using System;
using System.Linq;

namespace TaldeVel
{
    /// <summary>
    /// Describes the distance between the memory location of two elements in a composed integer type
    /// </summary>
    public class DMMemoryIncrement : ICloneable
    {
        #region Data Members

        /// <summary>
        /// How many bytes to skip (may be zero)
        /// </summary>
        public UInt64 BytesInc;
        
        /// <summary>
        /// How many bits (0 - 7) to skip
        /// </summary>
        public UInt64 BitInc;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor with arguments
        /// </summary>
        /// <param name="ABytesInc"></param>
        /// <param name="ABitInc"></param>
        public DMMemoryIncrement(UInt64 ABytesInc, UInt64 ABitInc)
        {
            BytesInc = ABytesInc;
            BitInc = ABitInc;
        }

        /// <summary>
        /// Constructor copying from unmanaged memory
        /// </summary>
        /// <param name="pDCMemIncRef"></param>
        public DMMemoryIncrement(CPPDCMemoryIncrementRef pDCMemIncRef)
        {
            unsafe
            {
                MileRo.CDCMemoryIncrement* pDCMemInc =
                    InternalCPPDCMemoryIncrementRef.GetDCMemoryIncrement(pDCMemIncRef);

                // The native fields are signed 64-bit; a negative native value turns into a very
                // large unsigned value here.
                BitInc = (UInt64)(pDCMemInc->BitInc);
                BytesInc = (UInt64)(pDCMemInc->BytesInc);
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public DMMemoryIncrement()
        {
            BytesInc = 0;
            BitInc = 0;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Helper function: Copies **this* to corresponding unmanaged memory
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Create_DCMemoryIncrement(CPPDCMemoryIncrementRef pDCMemIncRef)
        {
            unsafe
            {
                MileRo.CDCMemoryIncrement* pDCMemInc =
                    InternalCPPDCMemoryIncrementRef.GetDCMemoryIncrement(pDCMemIncRef);
                
                // Values above Int64.MaxValue wrap to negative in the native structure, as the
                // cast is unchecked by default.
                pDCMemInc->BitInc = (Int64)BitInc;
                pDCMemInc->BytesInc = (Int64)BytesInc;
            }
            // Always returns true; no failure is reported from this copy.
            return true;
        }

        /// <summary>
        /// Clones *this and returns the clone.
        /// </summary>
        public virtual object Clone()
        {
            // Both fields are plain values, so a new instance with the same two numbers is a full
            // copy.
            return new DMMemoryIncrement(BytesInc, BitInc);
        }

        #endregion
    }
}
