/*
 * Keeps one off-screen bitmap that callers draw into through a Graphics and then copy onto a
 * target Graphics. The bitmap is created lazily by GetBufferBitmap or GetBufferGraphicsDevice and
 * is reused while the requested size equals its size. A different size disposes it and builds a
 * new one. Pixel format matters only when a bitmap is built, so a bitmap made in one format is
 * reused by a later call that asks for another. The Paint methods draw whatever bitmap exists and
 * do nothing before one is built, and ClearBuffer or Dispose releases it for the next Get call to
 * rebuild.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using VelmeTro.Pattern;

namespace VelmeTro.Drawing
{
    public class DoubleBuffer : IDisposable
    {
        /// <summary>
        /// The only buffer; it is null until the first Get call and again after ClearBuffer or
        /// Dispose.
        /// </summary>
        private Bitmap m_BufferBitmap;

        /// <summary>
        /// Defaults to 24 bits per pixel, while the Graphics overloads default to 32; either
        /// default only applies when a new bitmap is built.
        /// </summary>
        public Bitmap GetBufferBitmap(Size bufferSize)
        {
            return GetBufferBitmap(bufferSize, PixelFormat.Format24bppRgb);
        }

        public Bitmap GetBufferBitmap(Size bufferSize, PixelFormat pixelFormat)
        {
            // Only Size is compared, so an existing 200x100 bitmap is returned for any 200x100
            // request whatever its format, while a 201x100 request rebuilds it.
            if ((m_BufferBitmap == null) || (bufferSize != m_BufferBitmap.Size))
            {
                // The replaced bitmap is disposed first, as GetBufferGraphicsDevice does.
                ClearBuffer();
                m_BufferBitmap = new Bitmap(bufferSize.Width, bufferSize.Height, pixelFormat);
            }

            return m_BufferBitmap;
        }
		
        /// <summary>
        /// Clears the buffer to Background and takes the 32-bit default of the three-argument
        /// overload.
        /// </summary>
        public Graphics GetBufferGraphicsDevice(Color Background, 
			                                        Size bufferSize)
        {
            return GetBufferGraphicsDevice(Background, bufferSize, true);
        }

        public void ClearBuffer()
        {
            if (m_BufferBitmap != null)
            {
                m_BufferBitmap.Dispose();
                m_BufferBitmap = null;
            }
        }

        public Graphics GetBufferGraphicsDevice(Color Background, 
			                                    Size bufferSize,
			                                    bool bClearBuffer)
        {
            // 32 bits: Mono's GDI+ draws nothing for a 24-bit buffer of the exact size of the target
            return GetBufferGraphicsDevice(Background, bufferSize, bClearBuffer, PixelFormat.Format32bppRgb);
        }

        /// <summary>
        /// Each call returns a new Graphics over the shared bitmap; the caller owns that Graphics,
        /// while the bitmap stays owned by this class.
        /// </summary>
        public Graphics GetBufferGraphicsDevice(Color Background,
                                                Size bufferSize,
                                                bool bClearBuffer,
                                                PixelFormat pixelFormat)
        {
            Graphics buffer = null;

            if ((m_BufferBitmap != null) && (bufferSize != m_BufferBitmap.Size))
            {
                m_BufferBitmap.Dispose();
                m_BufferBitmap = null;
            }

            if (m_BufferBitmap == null)
            {
                // Zero or negative sizes fall back to 1x1, but the next call with the same size
                // compares, say, 0x30 against 1x1 and so disposes and rebuilds the bitmap every
                // time.
                if (bufferSize.Width > 0 && bufferSize.Height > 0)
                {
                    m_BufferBitmap = new Bitmap(bufferSize.Width, bufferSize.Height, pixelFormat);
                }
                else
                {
                    // A width or height of 0 would result in an exception
                    // creating the buffer bitmap. We use simple values 
                    // as fallback. There is no reason to throw an exception here.
                    m_BufferBitmap = new Bitmap(1, 1, pixelFormat);
                }
            }

            buffer = Graphics.FromImage(m_BufferBitmap);

            // Without the fill, drawing from earlier calls stays in a reused bitmap; the fill
            // covers bufferSize from the origin.
            if (bClearBuffer)
            {
                buffer.FillRectangle(new SolidBrush(Background),
                                     0,
                                     0, bufferSize.Width,
                                     bufferSize.Height);
            }

            return buffer;
        }

        /// <summary>
        /// Draws the whole buffer with its top left corner at (x, y), and GDI+ scales it by the
        /// bitmap's resolution relative to the target. Errors are traced and swallowed, so the
        /// caller never sees an exception.
        /// </summary>
        public void PaintBuffer(Graphics destGraphics, 
			                    int x, 
			                    int y)
        {
            try
            {
                if (m_BufferBitmap != null)
                {
                   destGraphics.DrawImage(m_BufferBitmap, x, y);
                }
            }
            catch (Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// DrawImageUnscaled keeps the bitmap's pixel size; on failure both the exception and the
        /// position are traced and swallowed.
        /// </summary>
        public void PaintBufferUnscaled(Graphics destGraphics,
                                        int x,
                                        int y)
        {
            if (m_BufferBitmap != null)
            {
                try
                {
                    destGraphics.DrawImageUnscaled(m_BufferBitmap, x, y);
                }
                catch (Exception ex)
                {
                    GUILibDebugTracer.Trace(ex.ToString());
                    GUILibDebugTracer.Trace("Params x: " + x.ToString() + " y: " + y.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// Source and destination are the same rectangle, so only that part is copied onto the same
        /// coordinates. For example, rect (10, 20, 50, 30) copies pixels 10..59 by 20..49 onto the
        /// same pixels of destGraphics.
        /// </summary>
        public void PaintBufferRect(Graphics destGraphics,
                                    Rectangle rect)
        {
            if (m_BufferBitmap != null)
            {
                try
                {
                    destGraphics.DrawImage(m_BufferBitmap, rect,rect, GraphicsUnit.Pixel);
                }
                catch (Exception ex)
                {
                    GUILibDebugTracer.Trace(ex.ToString());
                    GUILibDebugTracer.Trace("Params rect: " + rect.ToString());
                    return;
                }
            }
        }

		#region IDisposable Members

		/// <summary>
		/// Releases the bitmap just as ClearBuffer does; calling it again does nothing, and a later
		/// Get call builds a new bitmap.
		/// </summary>
		public void Dispose()
		{
		    if (m_BufferBitmap != null)
			{
				m_BufferBitmap.Dispose();
				m_BufferBitmap = null;
			}
		}

		#endregion
	}
}
