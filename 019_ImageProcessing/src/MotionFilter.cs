using System;
using System.Runtime.InteropServices;

using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// Filter that generates an x,y image that has motion direction information. Dye image data does not get any
    /// changes whatsoever.
    /// </summary>
    public partial class MotionFilter : ImageToImageFilter, IDisposable
    {
        /// <summary>
        /// All MotionFilter parameters.
        /// </summary>
        public class ParameterSet : ICloneable
        {
            /// <summary>
            /// Both default to 4. As bytes they range from 0 to 255, and zero is not rejected here.
            /// </summary>
            public byte BinningX = 4;
            public byte BinningY = 4;
            
            /// <summary>
            /// Constructor
            /// </summary>
            public ParameterSet()
            {
            }

            /// <summary>
            /// Clones this object.
            /// </summary>
            /// <returns>A shallow copy of this ParameterSet object.</returns>
            public virtual object Clone()
            {
                // Both fields are value types, so the copy is fully independent.
                ParameterSet obj = null;
                obj = new ParameterSet();
                obj.BinningX = this.BinningX;
                obj.BinningY = this.BinningY;
                
                return obj;
            }
        }

        /// <summary>
        /// Current parameters
        /// </summary>
        protected ParameterSet m_Parameters = null;
        
        /// <summary>
        /// Gets or sets the parameters of this filter.
        /// </summary>
        public ParameterSet Parameters
        {
            get
            {
                // Return a copy of the parameters.
                ParameterSet obj = (ParameterSet)m_Parameters.Clone();
                return obj;
            }

            // Stores a clone without raising a parameters-changed event.
            set
            {
                // Make a copy of the parameters, do not take a reference!
                m_Parameters = (ParameterSet)value.Clone();
            }
        }

        /// <summary>
        /// Each update reruns GenerateOutputData in full.
        /// </summary>
        public override void UpdateOutputData()
        {
            GenerateOutputData();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.__dtor__();
            }
        }

        new public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
