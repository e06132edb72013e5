/*
 * Forwards preview rotation, animation and window lifecycle calls to a native wrapper object
 * through m_pWrapper. Each public call is skipped when m_bDisposed is true, so it never reaches
 * the native side after disposal. Dispose(true) runs __dtor__ and Dispose(false) runs the empty
 * __finalizer__.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
    public partial class OpenGLPreview : IDisposable
    {
        /// <summary>
        /// This is a native pointer to the wrapper, handed as the first argument to every Module1
        /// call.
        /// </summary>
        protected unsafe LCSImagingWrapper.COpenGLPreviewWrapper* m_pWrapper = null;
        protected bool m_bDisposed = false;

	    // Finalizer.
	    private void __finalizer__()
	    {

	    }

		unsafe public void SetRotation(float xAngle, float yAngle, float zAngle)
		{
            if (this.m_bDisposed)
            {
                return;
            }

            LCSImagingWrapper.Module1.SetRotation(this.m_pWrapper, xAngle, yAngle, zAngle);
		}

        /// <summary>
        /// The MarshalAs U1 attribute makes the bool cross to native code as a single byte.
        /// </summary>
        unsafe public void SetAnimation([MarshalAs(UnmanagedType.U1)] bool AnimationON, double AnimRotAngle, Int32 NumberOfSteps, Double BeginAnimationAngle, Double EndAnimationAngle)
		{
            if (this.m_bDisposed)
            {
                return;
            }

            LCSImagingWrapper.Module1.SetAnimation(this.m_pWrapper, AnimationON, AnimRotAngle, NumberOfSteps, BeginAnimationAngle, EndAnimationAngle);
		}

        unsafe public void OnDestroy()
		{
            if (this.m_bDisposed)
            {
                return;
            }

            LCSImagingWrapper.Module1.OnDestroy(this.m_pWrapper);
		}

        unsafe public void OnCreate(IntPtr WndHandel)
		{
            if (this.m_bDisposed)
            {
                return;
            }

            // The window handle is widened to a 64-bit integer before being handed to the native
            // OnCreate.
            LCSImagingWrapper.Module1.OnCreate(this.m_pWrapper, WndHandel.ToInt64());
		}

        // ----------------------------------------------------------------------------
        // -------------------------- IDisposable interface ---------------------------
        // ----------------------------------------------------------------------------

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.__dtor__();
            }
            else
            {
                this.__finalizer__();
            }
        }

        new public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, the finalizer is suppressed so that cleanup does not run
            // a second time.
            GC.SuppressFinalize(this);
        }
    }
}
