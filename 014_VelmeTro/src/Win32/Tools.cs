using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeTro.Win32
{
    /// <summary>
    /// Summary description for Tools.
    /// </summary>
    public class Tools
    {
        public Tools()
        {
        }

        // implementations of win32 macro functions

        static public int MAKEWPARAM(int l, int h)
        {
            // Packs the low 16 bits of l and h shifted left by 16; MAKEWPARAM(5, 2) gives
            // 0x00020005. Any bits of h above 16 are shifted out past bit 31.
            return (int)(l & 0xffff) | (h << 16);
        }

        static public int LoWord(int l)
        {
            return (int)(l & 0xffff);
        }

        static public int HiWord(int h)
        {
            // Masking after the shift removes the sign extension of a negative int, so HiWord(-1)
            // is 0xFFFF.
            return (int)((h >> 16) & 0xffff);
        }

        // measurement of text size for windowless text rendering
        static public Size GetTextSize(Graphics graphics, 
                                       string text, 
                                       Font font)
        {
            // The HDC locks the Graphics until ReleaseHdc, so no GDI+ calls on graphics may happen
            // in between.
            IntPtr hdc = graphics.GetHdc();
            IntPtr fontHandle = font.ToHfont();
            // The previous font is kept so it can be selected back before the created font is
            // deleted.
            IntPtr oldObject = WindowsAPI.SelectObject(hdc, fontHandle);

            // flags:
            // DT_CALCRECT Determines the width and height of the rectangle.
            // DT_SINGLELINE Causes all characters on one line and new lines are ignored.
            RECT rect;
            rect.left = rect.right = rect.top = rect.bottom = 0;

            // Flags 0x0420 are DT_CALCRECT | DT_SINGLELINE: rect is only measured, nothing is
            // drawn.
            WindowsAPI.DrawText(hdc, 
                                text, 
                                text.Length,
                                ref rect,
                                0x0420);

            IntPtr tmpObject = WindowsAPI.SelectObject(hdc, oldObject);
            // ToHfont creates a new GDI font each call, so it must be deleted to avoid leaking GDI
            // handles.
            IntPtr destroyed = WindowsAPI.DeleteObject(fontHandle);
            
            graphics.ReleaseHdc(hdc);
            return new Size(rect.right - rect.left,
                            rect.bottom - rect.top);
        }

        // window's capture feature
        static public bool CaptureForm(Form form, ref Bitmap bitmap)
        {
            // get the formular shot
            Graphics formGraphics = Graphics.FromHwnd(form.Handle);
            IntPtr srcHdc = formGraphics.GetHdc();

            // copy it to the bitmap
            Graphics bitmapGraphics = Graphics.FromImage(bitmap);
            IntPtr destHdc = bitmapGraphics.GetHdc();

            // Border and caption sizes shift the source origin so the capture is offset by the
            // window frame.
            int borderWidth = 0;
            int captionHeight = 0;

            int captionSize = WindowsAPI.GetSystemMetrics(WindowsAPI.SM_CYCAPTION);
            int borderSize = WindowsAPI.GetSystemMetrics(WindowsAPI.SM_CYBORDER);

            switch (form.FormBorderStyle)
            {
                case FormBorderStyle.None:
                    borderWidth = 0;
                    captionHeight = 0;
                    break;

                case FormBorderStyle.FixedSingle:
                case FormBorderStyle.Fixed3D:
                case FormBorderStyle.FixedDialog:
                    borderWidth = WindowsAPI.GetSystemMetrics(WindowsAPI.SM_CXBORDER);
                    // Caption height adds one border and the caption metric, then subtracts the
                    // caption's own border line.
                    captionHeight = (WindowsAPI.GetSystemMetrics(WindowsAPI.SM_CYBORDER) + captionSize - borderSize);
                    break;

                case FormBorderStyle.Sizable:
                    borderWidth = WindowsAPI.GetSystemMetrics(WindowsAPI.SM_CXSIZEFRAME);
                    captionHeight = (WindowsAPI.GetSystemMetrics(WindowsAPI.SM_CYSIZEFRAME) + captionSize - borderSize);
                    break;
            }

            // Negative offsets move the source origin up and left of the client area to include
            // the frame. Styles not listed, such as the tool window ones, use no offset.
            int x = -borderWidth;
            int y = -captionHeight;
            
            // SRCCOPY | CAPTUREBLT
            WindowsAPI.BitBlt(destHdc, 0, 0, form.Width, form.Height, srcHdc, x, y, 0x40CC0020u);

            formGraphics.ReleaseHdc(srcHdc);
            formGraphics.Dispose();

            bitmapGraphics.ReleaseHdc(destHdc);
            bitmapGraphics.Dispose();

            return true;
        }
        
        static public bool CaptureWindow(Control control,
                                         ref Bitmap bitmap)
        {
            Graphics bitmapGraphics = Graphics.FromImage(bitmap);
            // WM_PRINT asks the control to paint its client area and background into destHdc, so
            // the capture works when the control is covered.
            int tmpMessage = 0x000C;             // PRF_CLIENT | PRF_ERASEBKGND
            IntPtr textRenderingStyle = new IntPtr(tmpMessage);
            IntPtr destHdc = bitmapGraphics.GetHdc();

            WindowsAPI.SendMessage(control.Handle, WindowsAPI.WM_PRINT, (Int32) destHdc, (Int32) textRenderingStyle);

            bitmapGraphics.ReleaseHdc(destHdc);
            bitmapGraphics.Dispose();

            return true;
        }
        
        static public bool CaptureControlPanel(Control control,
                                                ref Bitmap bitmap,
                                                bool bWithChildren)
        {
            Graphics controlGraphics = Graphics.FromHwnd(control.Handle);
            IntPtr srcHdc = controlGraphics.GetHdc();

            // copy it to the bitmap
            Graphics bitmapGraphics = Graphics.FromImage(bitmap);
            IntPtr destHdc = bitmapGraphics.GetHdc();

            // SRCCOPY | CAPTUREBLT
            WindowsAPI.BitBlt(destHdc, 
                              0, 0, 
                              control.Width, control.Height, 
                              srcHdc, 
                              0, 0, 
                              0x40CC0020u);

            controlGraphics.ReleaseHdc(srcHdc);
            controlGraphics.Dispose();

            bitmapGraphics.ReleaseHdc(destHdc);
            bitmapGraphics.Dispose();

            return true;
        }
    }
}
