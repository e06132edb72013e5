/*
 * Managed front end for a native 3D topography view. Each public call forwards the window handle,
 * rotation angles, zoom or a pixel read-back buffer to the unmanaged wrapper held in m_pWrapper,
 * and returns at once when m_bDisposed is set.
 */
using System;
using LCSImagingWrapper;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ImageProcessing
{
    public partial class Topo3Dview : IDisposable
    {
        protected bool m_bDisposed = false;
        protected unsafe Topo3DViewWrapper* m_pWrapper;
        protected bool m_isLogarithmic;

        private void ReleaseUnmanagedResources()
        {
        }
        public unsafe void SetRotation(float xAngle, float yAngle, float zAngle)
        {
            if (m_bDisposed)
                return;
            Solvatro_Topo3DView_SetRotation(m_pWrapper, xAngle, yAngle, zAngle);
        }
        public unsafe void SetZoom(float zoom)
        {
            if (m_bDisposed)
                return;
            Solvatro_Topo3DView_SetZoom(m_pWrapper, zoom);
        }

        public void SetAnimation()
        { }
        public void Logarithmic([MarshalAs(UnmanagedType.I1)] bool val)
        {
            // Only stored in the field; no native call is made.
            m_isLogarithmic = val;


        }
        public unsafe void OnDestroy()
        {
            if (m_bDisposed)
                return;
            Solvatro_Topo3DView_OnDestroy(m_pWrapper);
        }
        public unsafe void OnCreate(IntPtr WndHandel)
        {
             if (m_bDisposed)
                return;
            // The handle is widened to 64 bits and reinterpreted as the native window pointer the
            // wrapper expects.
            HWND__* Hwnd = (HWND__*)(WndHandel.ToInt64());
            Solvatro_Topo3DView_OnCreate(m_pWrapper, Hwnd);
        }
        public unsafe void ReadPixelsAs24bppRgb(int x, int y, int width, int height, IntPtr DstBuffer)
        {
            if (m_bDisposed)
                return;
            // The native view writes the requested rectangle into DstBuffer, which the caller
            // allocates and owns.
            Solvatro_Topo3DView_ReadPixelsAs24bppRgb(m_pWrapper, x, y, width, height, DstBuffer.ToPointer());
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
            else
            {
                // Finalizer path: only ReleaseUnmanagedResources runs, and it has no body.
                ReleaseUnmanagedResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
