/*
 * A PictureBox that draws a translucent white frame over its image and, when the shared
 * Description text is set, a caption band along its bottom edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LifFileBrowser
{
    public class RALVONOPictureBox : PictureBox
    {
        /// <summary>
        /// Static, so one caption is shared by every instance of this control.
        /// </summary>
        public static string Description = string.Empty;
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
			Graphics g = pe.Graphics;

            using(Pen p = new Pen(Color.FromArgb(64, Color.White)))
            {
                p.Width = 6;
                // The 6-pixel pen is centred on the client edge, so part of the frame falls
                // outside the visible area.
                g.DrawRectangle(p, this.ClientRectangle);
            }

            if (Description != string.Empty)
            {
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Near;
                sf.Alignment = StringAlignment.Center;
                // The caption band is as tall as the text measured in the control's font.
                int nHeight = (int)g.MeasureString(Description, this.Font).Height;

                sf.Alignment = StringAlignment.Near;
                // The band starts one text height above the bottom; its height runs past the
                // control and is cut off at the edge.
                Rectangle r = new Rectangle(0, this.Height - nHeight, this.Width, this.Height);
                using(SolidBrush b1 = new SolidBrush(Color.FromArgb(48, Color.White)))
                    g.FillRectangle(b1, r);

                using(SolidBrush b2 = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    g.DrawString(Description, this.Font, b2, r, sf);
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }
    }
}
