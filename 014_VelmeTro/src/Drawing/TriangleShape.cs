/*
 * Draws a triangle onto a ShapeControl without being a control itself. The constructor hooks the
 * control's Paint and Resize events, Resize keeps Width and Height in step, and each paint calls
 * Paint, which hands an inset rectangle to the static Draw. Draw lays the flat edge along the top,
 * puts the third corner on the bottom edge at the left, centre or right, optionally rotates the
 * path, then fills and outlines it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

using VelmeTro.GUI;
using VelmeTro.Pattern;

namespace VelmeTro.Drawing
{
	[ToolboxItem(false)]
	public class TriangleShape
	{
		#region Type definitions

		public enum MidPointPositon
			{ 
			  Left,
				Right,
				Center,
			};
		
		#endregion

		public float Rotation;
		/// <summary>
		/// These follow the control's size from attaching on, and Paint draws nothing while either
		/// is zero.
		/// </summary>
		public int       Width;
		public int       Height;
    public MidPointPositon MidPosition;
    public Color FillColor = Color.Transparent;

		public TriangleShape(ShapeControl ctr)
		{
			if(ctr != null)
			{
				ctr.Paint += new PaintEventHandler(ctr_Paint);
				ctr.Resize += new EventHandler(ctr_Resize);
				Width = ctr.Width;
				Height = ctr.Height;
			}
		}

		private void ctr_Resize(object sender, EventArgs e)
		{
			ShapeControl ctr = (sender as ShapeControl); 
			if(ctr != null)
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
		/// Gives the horizontal offset of the bottom corner: for a width of 50, Left gives 0,
		/// Center 25 and Right 50, and any other enum value falls back to 0.
		/// </summary>
		protected static int GetMidPos(MidPointPositon midPos, Rectangle OuterRect)
		{	
			switch(midPos)
			{
				case MidPointPositon.Left:	  return 0;
				case MidPointPositon.Center:	return OuterRect.Width /2;
				case MidPointPositon.Right:	  return OuterRect.Width; 
			}

			return 0;
		}

		public static void Draw(Graphics g, Rectangle rect, float Rotation, Color FillColor, Color OutlineColor, MidPointPositon midPos)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;			
			Rectangle rOuter = rect;
			rOuter.Inflate(-1, -1);

			Point[] points = new Point[3];
			points[0] = new Point(rOuter.Left, rOuter.Top);
			points[1] = new Point(rOuter.Right, rOuter.Top);
			points[2] = new Point(rOuter.Left + GetMidPos(midPos, rOuter), rOuter.Bottom);
			
			using(Matrix rotMat = new Matrix())
			{
				using(GraphicsPath path = new GraphicsPath())
				{
					path.AddPolygon(points);
					// Rotation is in degrees, about the point ShapeControl.Center returns for the
					// path bounds; a value of zero skips the transform.
					if(Rotation != 0)
						{
						  rotMat.RotateAt(Rotation, ShapeControl.Center(path.GetBounds()));
              path.Transform(rotMat);
            }

					PointF[] renderPoints = path.PathPoints;

					using(Matrix transMat = new Matrix())
					{
						transMat.Translate((path.GetBounds().X - rect.X) * -1, (path.GetBounds().Y - rect.Y) * -1);
						
						using(SolidBrush lbrush = new SolidBrush(FillColor))
						{
							g.FillPath(lbrush, path);
						}
						// Draw outline of triangle
						using(Pen lpen = new Pen(OutlineColor, 1.0f))
						{
							g.DrawPath(lpen, path);
						}
					}
				}
			}
		}

		/// <summary>
		/// The rectangle is inset by 1 here and again in Draw, so the triangle sits 2 pixels inside
		/// the control. Drawing exceptions are traced and swallowed, so a failing paint does not
		/// throw out of the Paint event.
		/// </summary>
		public void Paint(Graphics g)
		{
			if( (Width == 0) || (Height == 0))
				return;

			try
			{
				Rectangle rClient = new Rectangle(0, 0, Width, Height);
				rClient.Inflate(-1, -1);
        
				Draw(g, rClient, Rotation, FillColor, Color.Black, MidPosition);
			}
			catch(Exception e)
			{
				GUILibDebugTracer.Trace(e.ToString());
			}
		}
	}
}
