/*
 * Draws a vertical ruler inside RulerRect, with LimitLower at the bottom and LimitUpper at the
 * top. GetPos and GetPosByValue convert unit indices and values to y coordinates, and Scale
 * converts a value span to pixels. Draw paints the background and the vertical title, then walks
 * the ticks from the top down, drawing each label only if it fits. Any exception while drawing is
 * caught, and drawing ends at that point.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GUILibraryLight.General;
using GUILibraryLight.Win32;

namespace GUILibraryLight.GUI
{
    public class RALVONORulerVertical : RALVONORuler
    {
        #region Vertical Ruler
        public int GetPos(int Index)
        {
            // Index 0 maps to the bottom and RulerUnits to the top. For example, with Top 10,
            // Height 200 and 10 units, index 5 gives 210 - 100 = 110.
            return RulerRect.Height + RulerRect.Top - WindowsAPI.MulDiv(RulerRect.Height, Index, RulerUnits);
        }

        public int GetPosByValue(int Value)
        {
            // Same mapping measured in values: LimitLower lands on the bottom edge and LimitUpper
            // on the top edge.
            return RulerRect.Height + RulerRect.Top - WindowsAPI.MulDiv(RulerRect.Height, Value - LimitLower, Range);
        }

        public int Scale(int Value)
        {
            // Converts a value span into pixels, with no offset, using the same ratio as
            // GetPosByValue.
            return WindowsAPI.MulDiv(RulerRect.Height, Value, Range);
        }

        private void DrawAxisText(Graphics g, int Height)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
            {
                using (Font fnt = new Font("Microsoft Sans Serif", _FontSize, FontStyle.Bold, GraphicsUnit.Point, 0))
                {
                    StringFormat Theformat = new StringFormat();
                    Theformat.FormatFlags = StringFormatFlags.DirectionVertical;
                    g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
                    // The title is written top to bottom at x = RulerHeight, y = 18, in
                    // half-transparent white.
                    g.DrawString(Text, fnt, brush, new Point(RulerHeight, 18), Theformat);
                    
                }//using

            }//using
        }

        public override void Draw(Graphics g, int Height)
        {
            try
            {
                //Draw the background
                GUIRender.FillRect(g, RulerRect, Color.FromArgb(64, 0, 0, 0));
                GUIRender.DrawRect(g, RulerRect, Color.FromArgb(64, 0, 0, 0));//black border
                // Integer division, so labels do not fall exactly StepSize apart. For example,
                // Range 420 with StepSize 50 gives 8 units, and labels are 380 + 420·i/8 rounded
                // by MulDiv (380, 432, 485, …, 800).
                RulerUnits = Range / StepSize;

                //Draw the title
                DrawAxisText(g, Height);

                // Starts at the top tick, so the top label always passes the spacing test below
                // through its iU == RulerUnits case.
                int RulerUnitHeight = GetPos(RulerUnits);

                for (int iU = RulerUnits; iU >= 0; iU--)
                {
                    int RulerPos = GetPos(iU);

                    //Draw units
                    GUIRender.DrawLine(g, new Point(RulerHeight, RulerPos), new Point(RulerHeight - RulerHeight / 4, RulerPos), Color.Black);

                    //Digits
                    if (_ShowDigits)
                    {
                        string Num = string.Format("{0}", LimitLower + WindowsAPI.MulDiv(Range, iU, RulerUnits));
                        StringFormat TheFormat = new StringFormat();

                        //Measure the string
                        SizeF tsize = g.MeasureString(Num, GUIRender.GetFont(null));

                        // Going downward, a label is drawn only if it sits more than one text
                        // height below the last drawn label; labels in between are skipped, but
                        // their ticks are still drawn.
                        if (RulerPos - RulerUnitHeight > tsize.Height || iU == RulerUnits)
                        {
                            g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
                            using (SolidBrush brush = new SolidBrush(TextColor))
                            {
                                // Drawn at the left edge and centred vertically on the tick by
                                // subtracting half the measured text height.
                                g.DrawString(Num, GUIRender.GetFont(null), brush, new Point(0, RulerPos - (int)(tsize.Height / 2.0f)), TheFormat);
                            }
                            RulerUnitHeight = RulerPos;
                        }
                    }
                    
                }//for
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
