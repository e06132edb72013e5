using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using CommonDataStructures;

namespace ChartControl
{
	/// <summary>
	/// Two movable markers that select a range on the chart.
	/// </summary>
	public class RangeControl : ChartItem
	{
		/// <summary>
		/// Draw and RangeRect recompute the pixel positions from the world positions whenever a
		/// transform is set. A value from SetPos1/SetPos2 lasts only until then.
		/// </summary>
		private PointF m_PixelPos1;
		private PointF m_PixelPos2;
		private PointF m_WorldPos1;
		private PointF m_WorldPos2;
		private PointF m_OldWorldPos1;
		private PointF m_OldWorldPos2;

		private RectangleF m_Rect1;
		private RectangleF m_Rect2;

		private int m_MarkerWidth;
		private Color m_BorderColor,m_InteriorColor;		
		
		private bool m_bMove1,m_bMove2,m_bMoveRange;
		/// <summary>
		/// Constructor
		/// </summary>
		public RangeControl()
		{
			MarkerWidth=3;
			BorderColor=Color.Black;
			InteriorColor=Color.Gray;
			//Specify world coordinates
            m_WorldPos1= m_PixelPos1 =new Point(0,0);
            m_WorldPos2= m_PixelPos2 =new Point(0,0);

			m_Rect1=new RectangleF(0,0,0,0);
			m_Rect2=new RectangleF(0,0,0,0);
		}
		/// <summary>
		/// Propert indicating the range between the two markers
		/// </summary>
		public RectangleF RangeRect
		{
			// The area strictly between the markers, leaving out MarkerWidth on each side. Markers
			// at 100 and 160 with width 3 give left 103 and width 54. Without a transform the
			// result is an empty rectangle.
			get
			{
				float l,t;
				float w=0,h=0;
				RectangleF rRect=new RectangleF(0,0,0,0);

				if(m_TheTransform!=null)
				{
					m_PixelPos1=m_TheTransform.TransWorldToScreen(m_WorldPos1);
					m_PixelPos2=m_TheTransform.TransWorldToScreen(m_WorldPos2);
					RectangleF chartArea=m_TheTransform.ChartArea;
					
					// Starts one pixel below the chart area's top, while the height stays the full
					// chart height.
					t=(float)(chartArea.Top+1);
					h=m_TheTransform.ChartArea.Height;
					w=(float)(System.Math.Abs(m_PixelPos1.X-m_PixelPos2.X)-2*MarkerWidth);

					if(m_PixelPos1.X>m_PixelPos2.X)
					{
						l=m_PixelPos2.X+MarkerWidth;
					}
					else
					{
						l=m_PixelPos1.X+MarkerWidth;
					}

					rRect.Location=new PointF(l,t);
					rRect.Size=new SizeF(w,h);
				}
				
				return rRect;
			}
		}

		/// <summary>
		/// Draws itself
		/// </summary>
		/// <param name="grfx">Graphics object</param>
		public override void Draw(System.Drawing.Graphics grfx)
		{
			// Without a transform this stays empty, and the marker rectangles keep their last
			// values.
			RectangleF clipRect=new RectangleF();

			if(m_TheTransform!=null)
			{
				m_PixelPos1=m_TheTransform.TransWorldToScreen(m_WorldPos1);
				m_PixelPos2=m_TheTransform.TransWorldToScreen(m_WorldPos2);
				// m_MarkerWidth/2 is integer division. Width 3 gives an offset of 1, so the marker
				// covers X-1 to X+2.
				m_Rect1.X=m_PixelPos1.X-m_MarkerWidth/2;
				m_Rect1.Y=m_TheTransform.ChartArea.Y;
				m_Rect1.Height=m_TheTransform.ChartArea.Height;
				m_Rect1.Width=MarkerWidth;

				m_Rect2.X=m_PixelPos2.X-m_MarkerWidth/2;
				m_Rect2.Y=m_TheTransform.ChartArea.Y;
				m_Rect2.Height=m_TheTransform.ChartArea.Height;
				m_Rect2.Width=MarkerWidth;
				clipRect=m_TheTransform.ChartArea;
			}
			grfx.SetClip(clipRect);

			// Each marker is drawn only when Clipper.ClipRect returns true for it.
			bool DrawMarker1=Clipper.ClipRect(ref m_Rect1,clipRect,20);
			bool DrawMarker2=Clipper.ClipRect(ref m_Rect2,clipRect,20);

            Pen pen=new Pen(BorderColor);
			pen.DashStyle=System.Drawing.Drawing2D.DashStyle.Solid;
			// Alpha 100 of 255 makes the fill translucent.
			SolidBrush brush=new SolidBrush(Color.FromArgb(100,m_InteriorColor));

			if(DrawMarker1)
			{
				grfx.DrawRectangle(pen,m_Rect1.X,m_Rect1.Y,m_Rect1.Width,m_Rect1.Height);
			}
			if(DrawMarker2)
			{
				grfx.DrawRectangle(pen,m_Rect2.X,m_Rect2.Y,m_Rect2.Width,m_Rect2.Height);
			}
			// Fills come after the outlines, so the translucent interior is painted over the
			// border.
			if(DrawMarker1)
			{
				grfx.FillRectangle(brush,m_Rect1);
			}
			if(DrawMarker2)
			{
				grfx.FillRectangle(brush,m_Rect2);
			}

			pen.Dispose();
			brush.Dispose();
			
			// Clears the whole clip, including any clip the caller set before Draw.
			grfx.ResetClip();
		}

		/// <summary>
		/// Sets the position for the first marker
		/// </summary>
		/// <param name="pos">Screen coordinates</param>
		public void SetPos1(PointF pos)
		{
			// Only X is taken. The call is ignored outside the chart area or when there is no
			// transform.
			if(IsValidPos(pos.X))
				m_PixelPos1.X=pos.X;
		}
		/// <summary>
		/// Sets the position for the second marker
		/// </summary>
		/// <param name="pos">Screen coordinates</param>
		public void SetPos2(PointF pos)
		{
			if(IsValidPos(pos.X))
				m_PixelPos2.X=pos.X;
		}
		/// <summary>
		/// Sets the world position for the first marker
		/// </summary>
		/// <param name="pos">World coordinates</param>
		public void SetWorldPos1(PointF pos)
		{
			// Only X is taken, and the world Y keeps its value.
			m_WorldPos1.X=pos.X;
		}
		/// <summary>
		/// Sets the world position for the second marker
		/// </summary>
		/// <param name="pos">World coordinates</param>
		public void SetWorldPos2(PointF pos)
		{
			m_WorldPos2.X=pos.X;
		}

		/// <summary>
		/// Gets the rectangle for the first marker
		/// </summary>
		/// <returns>Rectangle of the first maker</returns>
		public RectangleF GetMarkerRect1()
		{
			return m_Rect1;
		}

		/// <summary>
		/// Gets the rectangle for the second marker
		/// </summary>
		/// <returns>Rectangle of the second marker</returns>
		public RectangleF GetMarkerRect2()
		{
			return m_Rect2;
		}
		
		/// <summary>
		/// Verifies if the specified position falls within the chart control
		/// </summary>
		private bool IsValidPos(float pos)
		{
			// Truncated before comparing with the area edges, so 99.7 is tested as 99.
			int val=(int)pos;
			bool status=true;
			if(m_TheTransform!=null)
			{
				status&=((val>=m_TheTransform.ChartArea.Left) && (val<=m_TheTransform.ChartArea.Right));
			}
			else
				return false;
			return status;		
		}
		/// <summary>
		/// State of the first marker
		/// </summary>
		public bool MoveMarker1
		{
			get{return m_bMove1;}
			set
			{
				// MoveMarker1 and MoveMarker2 exclude each other, because setting one true clears
				// the other. Neither setter clears MoveRange.
				m_bMove1=value;
				if(value==true)
				{
					MoveMarker2=false;
				}
			}
			}
		/// <summary>
		/// State of the second marker
		/// </summary>
		public bool MoveMarker2
		{
			get{return m_bMove2;}
			set
			{
   			m_bMove2=value;
				if(value==true)
				{
					MoveMarker1=false;
				}
			}
		}
		/// <summary>
		/// Flag indicating if the whole range can be moved around
		/// </summary>
		public bool MoveRange
		{
			get{return m_bMoveRange;}
			set
			{
				m_bMoveRange=value;
				if(value==true)
				{
					// Writes the fields directly and clears both marker flags.
					m_bMove1=m_bMove2=false;
				}
			}
		}
		/// <summary>
		/// Width of each marker
		/// </summary>
		public int MarkerWidth
		{
			get{return m_MarkerWidth;}
			set{m_MarkerWidth=value;}
		}
		/// <summary>
		/// Position of the first marker
		/// </summary>
		public PointF Pos1
		{
			get{return m_PixelPos1;}
		}
		/// <summary>
		/// Position of the second marker
		/// </summary>
		public PointF Pos2
		{
			get{return m_PixelPos2;}
		}
		/// <summary>
		/// Buffer of the first marker position. Use it to save the first position
		/// </summary>
		public PointF WorldPos1
		{
			get{return m_WorldPos1;}
		}

		/// <summary>
		/// Buffer of the second marker position. Use it to save the second position
		/// </summary>
		public PointF WorldPos2
		{
			get{return m_WorldPos2;}
		}
		/// <summary>
		/// Buffer of the saved world positions of the first marker
		/// </summary>
		public PointF OldWorldPos1
		{
			get{return m_OldWorldPos1;}
			set{m_OldWorldPos1=value;}
		}
		/// <summary>
		/// Buffer of the saved world positions of the second marker
		/// </summary>
		public PointF OldWorldPos2
		{
			get{return m_OldWorldPos2;}
			set{m_OldWorldPos2=value;}
		}
		/// <summary>
		/// Border color of the markers
		/// </summary>
		public Color BorderColor
		{
			set{m_BorderColor=value;}
			get{return m_BorderColor;}
		}
		/// <summary>
		/// Interior color of the markers
		/// </summary>
		public Color InteriorColor
		{
			set{m_InteriorColor=value;}
			get{return m_InteriorColor;}
		}
		/// <summary>
		/// Use this method to save the current world positions to the buffer
		/// </summary>
		public void SaveWorldPositions()
		{
			m_OldWorldPos1=m_WorldPos1;
			m_OldWorldPos2=m_WorldPos2;
		}

		/// <summary>
		/// Resets the buffer of the saved world positions
		/// </summary>
		public void ResetSavedPositions()
		{
			// After a reset, the buffer cannot be told apart from a saved position at the origin.
			m_OldWorldPos1=new PointF(0,0);
			m_OldWorldPos2=new PointF(0,0);
		}
	}
}
