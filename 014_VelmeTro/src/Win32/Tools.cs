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
            // Single line, measured and not drawn (what DrawText with DT_CALCRECT | DT_SINGLELINE
            // gives on Windows).
            return TextRenderer.MeasureText(graphics, text, font, Size.Empty, TextFormatFlags.SingleLine);
        }

        // window's capture feature
        static public bool CaptureForm(Form form, ref Bitmap bitmap)
        {
            // The form as it is on the screen, frame included, from its top left corner.
            using (Graphics bitmapGraphics = Graphics.FromImage(bitmap))
            {
                bitmapGraphics.CopyFromScreen(form.Location, Point.Empty, form.Size);
            }
            return true;
        }
        
        static public bool CaptureWindow(Control control,
                                         ref Bitmap bitmap)
        {
            // The control paints its client area and background into the bitmap, so the capture
            // works when the control is covered.
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return true;
        }
        
        static public bool CaptureControlPanel(Control control,
                                                ref Bitmap bitmap,
                                                bool bWithChildren)
        {
            // The control as it is on the screen, with what covers it.
            using (Graphics bitmapGraphics = Graphics.FromImage(bitmap))
            {
                bitmapGraphics.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, control.Size);
            }
            return true;
        }
    }
}
