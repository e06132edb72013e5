using System;
using System.Runtime.InteropServices;

using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// Dye separation with direct usage of an intensity mapping matrix and user-defined factors.
    /// </summary>
    public partial class ManualDyeSeparationFilter : ImageToImageFilter, IDisposable
    {
        /// <summary>
        /// All dye separation parameters.
        /// </summary>
        public class ParameterSet : ICloneable
        {
            /// <summary>
            /// Starts as an empty 0 by 0 array, so it is never null after construction. Its size is
            /// not checked here.
            /// </summary>
            public double[,] IntensityMatrix;
            public bool RescaleIntensityPerChannel = true;

            /// <summary>
            /// Constructor
            /// </summary>
            public ParameterSet()
            {
                this.IntensityMatrix = new double[0, 0];
            }

            /// <summary>
            /// Clones this object.
            /// </summary>
            /// <returns>A shallow copy of this ParameterSet object.</returns>
            public virtual object Clone()
            {
                ParameterSet obj = null;
                obj = new ParameterSet();
                // The elements are doubles, so Array.Clone yields a fully independent matrix.
                obj.IntensityMatrix = (double[,]) this.IntensityMatrix.Clone();
                obj.RescaleIntensityPerChannel = this.RescaleIntensityPerChannel;

                return obj;
            }
        }

        /// <summary>
        /// Current parameters
        /// </summary>
        protected ParameterSet m_Parameters = null;
        
        /// <summary>
        /// Gets or sets the current parameters.
        /// Input image must hold at least three channels.
        /// </summary>
        public ParameterSet Parameters
        {
            get
            {
                // Return a copy of the parameters.
                ParameterSet obj = (ParameterSet)m_Parameters.Clone();
                return obj;
            }

            // Unlike ImageViewFilter, storing new parameters here raises no parameters-changed
            // event.
            set
            {
                // Make a copy of the parameters, do not take a reference!
                m_Parameters = (ParameterSet)value.Clone();
            }
        }

        /// <summary>
        /// Each update reruns the whole GenerateOutputData.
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
