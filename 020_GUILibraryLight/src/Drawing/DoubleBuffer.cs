using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GUILibraryLight.Drawing
{
    /// <summary>
    /// A class to ease implementing double buffer painting in any class that has a graphics device
    /// </summary>
    public class DoubleBuffer : IDisposable
    {
        /// <summary>
        /// Reused across calls and recreated only when the requested size changes; owned and
        /// disposed by this class.
        /// </summary>
        private Bitmap m_BufferBitmap;

        /// <summary>
        /// Get the buffer bitmap
        /// </summary>
        /// <param name="bufferSize">The buffer size</param>
        public Bitmap GetBufferBitmap(Size bufferSize)
        {
            return GetBufferBitmap(bufferSize, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// Get the buffer bitmap
        /// </summary>
        /// <param name="bufferSize">The buffer size</param>
        /// <param name="pixelFormat">The Pixel format for the buffer</param>
        public Bitmap GetBufferBitmap(Size bufferSize, PixelFormat pixelFormat)
        {
            // A resized bitmap disposes and replaces the old one, as
            // GetBufferGraphicsDevice does; a zero size is passed straight to Bitmap.
            if (m_BufferBitmap == null || bufferSize != m_BufferBitmap.Size)
            {
                ClearBuffer();
                m_BufferBitmap = new Bitmap(bufferSize.Width, bufferSize.Height, pixelFormat);
            }
            return m_BufferBitmap;
        }
        /// <summary>
        /// Get the buffer graphics device
        /// </summary>
        /// <param name="Background">The background color to fill</param>
        /// <param name="bufferSize">The buffer size</param>
        public Graphics GetBufferGraphicsDevice(Color Background, Size bufferSize)
        {
            // Clears the buffer to Background by default.
            return GetBufferGraphicsDevice(Background, bufferSize, true);
        }


        /// <summary>
        /// Drops the bitmap; the next Get call creates a fresh one.
        /// </summary>
        public void ClearBuffer()
        {
            if (m_BufferBitmap != null)
            {
                m_BufferBitmap.Dispose();
                m_BufferBitmap = null;
            }
        }

        /// <summary>
        /// Get the buffer graphics device
        /// </summary>
        /// <param name="Background">The background color to fill</param>
        /// <param name="bufferSize">The buffer size</param>
        /// <param name="bClearBuffer">Determine whether to clear the buffer as-is for the background color using the Background</param>
        public Graphics GetBufferGraphicsDevice(Color Background, Size bufferSize, bool bClearBuffer)
        {
            return GetBufferGraphicsDevice(Background, bufferSize, bClearBuffer, PixelFormat.Format24bppRgb);
        }


        /// <summary>
        /// Get the buffer graphics device
        /// </summary>
        /// <param name="Background">The background color to fill</param>
        /// <param name="bufferSize">The buffer size</param>
        /// <param name="bClearBuffer">Determine whether to clear the buffer as-is for the background color using the Background</param>
        /// <param name="pixelFormat">The Pixel format for the buffer</param>
        public Graphics GetBufferGraphicsDevice(Color Background, Size bufferSize, bool bClearBuffer, PixelFormat pixelFormat)
        {
            Graphics bufferGraphics = null;

            // If there is a buffer and its a different size, dispose of it
            if (m_BufferBitmap != null && bufferSize != m_BufferBitmap.Size)
            {
                m_BufferBitmap.Dispose();
                m_BufferBitmap = null;
            }

            // If there is no buffer, create one of the correct size
            if (m_BufferBitmap == null)
            {
                // Bitmap rejects non-positive sizes, so an empty size yields a 1 by 1 bitmap
                // instead, which then differs from bufferSize and is recreated on every call.
                if ((bufferSize.Width > 0) && (bufferSize.Height > 0))
                    m_BufferBitmap = new Bitmap(bufferSize.Width, bufferSize.Height, pixelFormat);
                else
                    m_BufferBitmap = new Bitmap(1, 1, pixelFormat);
            }

            // Create a graphics device for the buffer
            bufferGraphics = Graphics.FromImage(m_BufferBitmap);

            // Clear the buffer
            if (bClearBuffer) bufferGraphics.FillRectangle(new SolidBrush(Background), 0, 0, bufferSize.Width, bufferSize.Height);

            return bufferGraphics;
        }

        /// <summary>
        /// Paint the buffer onto a graphics device
        /// </summary>
        /// <param name="destGraphics">The destination graphics device</param>
        /// <param name="x">The x coord to paint the buffer at</param>
        /// <param name="y">The y coord to paint the buffer at</param>
        public void PaintBuffer(Graphics destGraphics, int x, int y)
        {
            try
            {
                // Does nothing before a buffer exists; drawing errors are traced rather than
                // thrown to the paint handler.
                if (m_BufferBitmap != null) destGraphics.DrawImage(m_BufferBitmap, x, y);
            }
            catch(Exception E)
            {
                SoftwarePatterns.LMSTrace.Exception(E);
            }
        }

        public void PaintBufferUnscaled(Graphics destGraphics, int x, int y)
        {
            if(m_BufferBitmap != null)
            {
                try
                {
                    // Draws at the bitmap's pixel size, ignoring destination DPI scaling.
                    destGraphics.DrawImageUnscaled(m_BufferBitmap, x, y);
                }
                catch(Exception E)
                {
                    SoftwarePatterns.LMSTrace.Exception(E);
                    SoftwarePatterns.LMSTrace.Trace("Params x: "+x.ToString()+" y: "+y.ToString());
                }
            }
        }

        public void PaintBufferRect(Graphics destGraphics, Rectangle rect)
        {
            if(m_BufferBitmap != null)
            {
                try
                {
                    // Copies only the given rectangle, at the same coordinates in source and
                    // destination, for partial repaints.
                    destGraphics.DrawImage(m_BufferBitmap, rect, rect, GraphicsUnit.Pixel);
                }
                catch(Exception E)
                {
                    SoftwarePatterns.LMSTrace.Exception(E);
                    SoftwarePatterns.LMSTrace.Trace("Params rect: "+rect.ToString());
                }
            }
            
        }

        public void Dispose()
        {
            if(m_BufferBitmap != null)
            {
                m_BufferBitmap.Dispose();
                m_BufferBitmap = null;
            }
        }
    }
}
