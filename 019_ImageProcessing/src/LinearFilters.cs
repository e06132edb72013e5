using System;
using System.Runtime.InteropServices;

using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// A base class for all linear filters.
    /// </summary>
    public partial class LinearFilter : KernelFilter, IDisposable
    {
        /// <summary>
        /// Every update reruns GenerateOutputData in full, and this class has no incremental path.
        /// </summary>
        public override void UpdateOutputData()
        {
            // Linear filters work with the GenerateOutputData function.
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
