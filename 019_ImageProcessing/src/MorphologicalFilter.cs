using System;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
    /// <summary>
    /// A base class for filters using kernel functions and morphological operations for their operation.
    /// </summary>
    public partial class MorphologicalFilter : KernelFilter, IDisposable
    {
        /// <summary>
        /// Every update reruns GenerateOutputData in full, the same as LinearFilter.
        /// </summary>
        public override void UpdateOutputData()
        {
            // Morphological filters work with the GenerateOutputData function.
            GenerateOutputData();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.__dtor__();
            }
        }

        /// <summary>
        /// Declared with new, so a call through a KernelFilter reference does not reach this
        /// method.
        /// </summary>
        new public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
