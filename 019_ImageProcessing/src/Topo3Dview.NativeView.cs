/*
 * Hands an image and view settings to the Topo3DView object held in m_pWrapper. The constructor
 * creates that object, and ReleaseResources destroys it once and sets m_bDisposed, after which the
 * public methods return without acting. SetImage turns the first frame of channel 0 into one
 * height byte per pixel. The other setters and the static Solvatro_ helpers write fields of the
 * wrapper struct directly or forward to Topo3DView.
 */
using System;
using LCSImagingWrapper;
using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// The half of the topography view that hands the image and the view state to the native
    /// view (LCSImagingWrapper.Topo3DView).
    /// </summary>
    public partial class Topo3Dview
    {
        public unsafe Topo3Dview()
        {
            m_pWrapper = Topo3DView.Create();
        }

        private unsafe void ReleaseResources()
        {
            // m_bDisposed makes a second release do nothing, so Destroy runs at most once.
            if (m_bDisposed)
                return;
            Topo3DView.Destroy(m_pWrapper);
            m_pWrapper = null;
            m_bDisposed = true;
        }

        /// <summary>
        /// Hands the first frame of the image's first channel to the view as heights 0..255, on
        /// a logarithmic scale when Logarithmic was set; null clears the view.
        /// </summary>
        public unsafe void SetImage(DMImage image)
        {
            if (m_bDisposed)
                return;
            if (image == null)
            {
                // An empty array with size 0 x 0 clears the heights.
                Topo3DView.SetHeights(m_pWrapper, new byte[0], 0, 0);
                return;
            }
            DMImageDescription pDesc = image.GetImageDescription();
            DMDimensionDescription xDim = pDesc.GetDimDescription(0);
            DMDimensionDescription yDim = pDesc.GetDimDescription(1);
            DMChannelDescription pChan = pDesc.GetChannelDescription(0);
            int width = (int)xDim.NumberOfElements;
            int height = (int)yDim.NumberOfElements;
            // Full scale of channel 0: 255 for 8 bits, 4095 for 12.
            double maxValue = (1 << (int)pChan.Resolution) - 1;
            byte[] heights = new byte[width * height];

            MemoryAccess pAccess = image.GetMemory(false);
            if (pAccess == null)
                throw new Exception("Error accessing image memory.");
            // Only channel 0's offset is added and no higher dimension, so this reads the first
            // frame.
            byte* pBase = (byte*)pAccess.GetMemoryPtr() + (long)pChan.MemoryOffset.BytesInc;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte* p = pBase + (long)((ulong)x * xDim.MemoryIncrement.BytesInc + (ulong)y * yDim.MemoryIncrement.BytesInc);
                    // Samples wider than 8 bits are read as 16 bits and masked to the resolution.
                    double v = (pChan.Resolution <= 8) ? *p : (*(ushort*)p & (int)maxValue);
                    if (m_isLogarithmic)
                        v = Math.Log(1 + v) / Math.Log(1 + maxValue) * maxValue;
                    // Scaled to 0..255 and truncated: 4095 maps to 255 and 2048 to 127.
                    heights[y * width + x] = (byte)(v * 255 / maxValue);
                }
            }
            pAccess.Dispose();
            Topo3DView.SetHeights(m_pWrapper, heights, width, height);
        }

        public unsafe void SetStretchFactorZ(float factor)
        {
            if (m_bDisposed)
                return;
            // Stored straight in the wrapper struct; nothing else is called.
            m_pWrapper->m_StretchZ = factor;
        }

        public unsafe void SetClientSize(int width, int height)
        {
            if (m_bDisposed)
                return;
            m_pWrapper->m_ClientWidth = width;
            m_pWrapper->m_ClientHeight = height;
        }

        /// <summary>
        /// The native view draws into the window it was created on; the stand-in draws nothing.
        /// </summary>
        public void OnPaint()
        {
        }

        /// <summary>
        /// All three rotation angles are set together in the wrapper struct.
        /// </summary>
        private static unsafe void Solvatro_Topo3DView_SetRotation(Topo3DViewWrapper* pWrapper, float xAngle, float yAngle, float zAngle)
        {
            pWrapper->m_RotX = xAngle;
            pWrapper->m_RotY = yAngle;
            pWrapper->m_RotZ = zAngle;
        }

        private static unsafe void Solvatro_Topo3DView_SetZoom(Topo3DViewWrapper* pWrapper, float zoom)
        {
            pWrapper->m_Zoom = zoom;
        }

        /// <summary>
        /// Keeps the window handle in the struct; Solvatro_Topo3DView_OnDestroy sets it back to
        /// zero.
        /// </summary>
        private static unsafe void Solvatro_Topo3DView_OnCreate(Topo3DViewWrapper* pWrapper, HWND__* hwnd)
        {
            pWrapper->m_Hwnd = (IntPtr)hwnd;
        }

        private static unsafe void Solvatro_Topo3DView_OnDestroy(Topo3DViewWrapper* pWrapper)
        {
            pWrapper->m_Hwnd = IntPtr.Zero;
        }

        private static unsafe void Solvatro_Topo3DView_ReadPixelsAs24bppRgb(Topo3DViewWrapper* pWrapper, int x, int y, int width, int height, void* dst)
        {
            Topo3DView.ReadPixels(pWrapper, x, y, width, height, dst);
        }
    }
}
