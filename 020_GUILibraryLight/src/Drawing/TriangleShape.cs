/*
 * Draws a filled, outlined triangle whose top edge spans the box and whose bottom vertex sits at
 * the left, centre or right, optionally rotated about its bounds. An instance attached to a
 * ShapeControl copies the control's size and repaints through the static Draw on each of its Paint
 * events. Draw can also be called directly with any rectangle and colours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using SoftwarePatterns;
using System.Windows.Forms;

namespace GUILibraryLight.Drawing
{
	[ToolboxItem(false)]
	public class TriangleShape
	{
        public enum MidPointPositon { Left, Right, Center };

        public Color FillColor = Color.Transparent;
        public float Rotation;//Rotation in degrees of the shape
        public int Width; //Width of Shape in pixels.
        public int Height; //Height of the Shape in pixels.
        public MidPointPositon MidPosition; //position of midpoint in shape.  Leftmost, Rightmost or Center.

        public TriangleShape(ShapeControl ctr)
        {
            // A null control leaves Width and Height at zero, so Paint draws nothing until they
            // are set.
            if (ctr != null)
            {
                ctr.Paint += ctr_Paint;
                ctr.Resize += ctr_Resize;
                Width = ctr.Width;
                Height = ctr.Height;
            }
        }

        private void ctr_Resize(object sender, EventArgs e)
        {
            ShapeControl ctr = sender as ShapeControl;

            if (ctr != null)
            {
                Width = ctr.Width;
                Height = ctr.Height;
            }
        }

        private void ctr_Paint(object sender, PaintEventArgs e)
        {
            Paint(e.Graphics);
        }

        /// <summary>
        /// Returns the bottom vertex's x offset from the rectangle's left edge, not an absolute
        /// coordinate; any value other than the three names falls back to the left edge.
        /// </summary>
        protected static int GetMidPos(MidPointPositon midPos, Rectangle OuterRect)
        {
            switch (midPos)
            {
                case MidPointPositon.Left:
                    return 0;
                case MidPointPositon.Center:
                    return OuterRect.Width / 2;
                case MidPointPositon.Right:
                    return OuterRect.Width;
                default:
                    return 0;
            }
        }

        public static void Draw(Graphics g, Rectangle rect, 
            float Rotation, Color FillColor, Color OutlineColor, MidPointPositon midPos)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle Rect = rect;
            // Shrinks the box by one pixel per side so the one-pixel outline is not clipped at the
            // edges.
            Rect.Inflate(-1, -1);

            //0 - top left point, 1 - top right point, 2 - bottom point
            Point[] points = new Point[3];
            points[0] = new Point(Rect.Left, Rect.Top);
            points[1] = new Point(Rect.Right, Rect.Top);

            // Example: with Rect (2,2,16,6) and Center, the bottom point is (2 + 16/2, 2 + 6) =
            // (10, 8).
            points[2] = new Point(Rect.Left + GetMidPos(midPos, Rect), Rect.Bottom);

            using (Matrix m = new Matrix())
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddPolygon(points);

                    // The rotation is applied to the finished path. Its pivot comes from
                    // ShapeControl.Center of the unrotated path bounds, and a zero angle skips the
                    // transform.
                    if (Rotation != 0)
                    {
                        m.RotateAt(Rotation, ShapeControl.Center(path.GetBounds()));
                        path.Transform(m);
                    }

                    using (SolidBrush bFill = new SolidBrush(FillColor))
                    {
                        g.FillPath(bFill, path);
                    }
                    
                    using (Pen p = new Pen(OutlineColor, 1))
                    {
                        g.DrawPath(p, path);
                    }
                }
            }
        }
		
		public void Paint(System.Drawing.Graphics g)
		{
            if (Width == 0 || Height == 0)
                return;
			try
			{
                Rectangle Rect = new Rectangle(0, 0, Width, Height);
                // Together with the inset in Draw, the triangle ends up two pixels inside the
                // control: a 20x10 control gives the drawing rectangle (2,2,16,6).
                Rect.Inflate(-1, -1);

                Draw(g, Rect, Rotation, FillColor, Color.Black, this.MidPosition);
            }
			catch(Exception ex)
			{
				RALVONOTrace.Exception(ex);
			}
		}
	}
}
