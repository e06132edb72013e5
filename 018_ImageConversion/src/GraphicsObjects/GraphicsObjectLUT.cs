/*
 * Draws a region of interest as a colour bar. Draw recomputes screen coordinates in CalcPoints,
 * paints the LUT bitmap and a border inside the transformed bounds in DrawBounds, then writes the
 * LUT range values above and below the bar in DrawLabel. CalcPoints fills m_DataPoints,
 * m_BorderPoints, m_BoundsRect and m_RotationPoints, which DrawBounds and HitTest then read, so
 * those arrays reflect the last draw. Without RoiLut no bar or labels are drawn, but selection
 * handles still are.
 */
using System;
using System.Drawing; 
using VelmeTro.General;
using System.Drawing.Drawing2D;

using SoftwarePatterns;
using ImageProcessing;
using ImageConversion;

using CommonDataStructures.ROIs;
using CommonDataStructures.SISystem;
using CommonDataStructures.LUTs;

using TaldeVel;

namespace ImageConversion.GraphicsObjects
{
	/// <summary>
	/// Graphics object that draws a LUT bar with its range labels
	/// inside the bounds of a region of interest.
	/// </summary>
	public class GraphicsObjectLUT : GraphicsObjectSingle
	{

		/// <summary>
		/// Recreated with the ROI colour and LineWidth at the start of each Draw.
		/// </summary>
		protected Pen	PenLine;

		/// <summary>
		/// Holds the LUT and range that are shown; when it is null, DrawBounds skips the colour bar
		/// and DrawLabel draws nothing.
		/// </summary>
		public LUTSetting RoiLut;

		public string RoiUnit;

		/// <summary>
		/// m_BoundsRect holds the four screen corners that CalcPoints writes and DrawBounds reads.
		/// </summary>
		public GraphicsObjectLUT( SingleROI roi ):base( roi )
		{
			LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			m_BoundsRect = new PointF[4];
		}

		public override GraphicsObjectBase HitTest( PointF MousePos )
		{
			// Test whether MousePos hits this graphics object.

			PointF P1 = new PointF( 0, 0);
			PointF P2 = new PointF( 0, 0);
			int i;

			if(m_DataPoints ==null)
				return null;

			// Tests each polygon edge, and closes the outline with the edge from the last vertex
			// back to the first.
			for( i = 0; i < m_DataPoints.GetLength(0); i++) 
			{
				if( i < m_DataPoints.GetLength(0) - 1 ) 
				{
					P1 = m_DataPoints[i];
					P2 = m_DataPoints[i + 1];
				}
				else 
				{
					P1 = m_DataPoints[i];
					P2 = m_DataPoints[0];
				}
				// if point is not on line, but inside?
				if ( HitTest( MousePos, P1, P2 ) )
				{
					return this;
				}
			}
			// A position that is off the outline still hits when it lies strictly between vertex 0
			// and vertex 1 in x and between vertex 0 and vertex 3 in y.
			if(MousePos.X > m_DataPoints[0].X && MousePos.X < m_DataPoints[1].X && 
				MousePos.Y > m_DataPoints[0].Y && MousePos.Y < m_DataPoints[3].Y)
			{
				return this;
			}
			return null;
		}

		protected override bool CalcPoints()
		{
			if ( m_ROI != null ) 
			{
				PointF[] P = new PointF[4];
				PointF[] O = new PointF[1];
				O[0] = new PointF(0,0);
				m_RotationPoints = new PointF[1];
				float MyAngle = 0.0f;


				TaldeVel.ROITransformation t;
				t = m_ROI.ResultantTransformation;
				MyAngle = t.Rotation;
				Matrix myTransformationMatrix = t.CreateMatrix();
					
				//Take a deep copy of all points as vertex representation of the polygon
				P = (PointF[])((SingleROI)m_ROI).Vertices.Clone();
				m_DataPoints = new PointF[P.GetLength(0)];
				//Take a deep copy of all outermost vertices, which define the bounding box
				PointF[] bounds = (PointF[])m_ROI.InitialBounds.BoundsRectPointArray.Clone();

				//Transform ALL  PointF arrays accordingly (by transformation matrix)
				myTransformationMatrix.TransformPoints( bounds );
				myTransformationMatrix.TransformPoints( P );
				myTransformationMatrix.TransformPoints( O );

				//Save region border points at m_BorderPoints array
				m_BorderPoints = new PointF[bounds.GetLength(0)*2];	//corners and middle points
				//Calculate current rectangle
				if(m_Transformation == null)
					return false;

				//Set current polygon's points
				for(int i=0;i<P.GetLength(0);i++)
				{
					m_DataPoints[i] = m_Transformation.TransWorldToScreen(P[i]);
				}

				//Set current bounding box points
				for(int i=0;i<m_BorderPoints.GetLength(0);i++)
				{
					if(i < bounds.GetLength(0))
					{
						//Save current boundaries
						m_BoundsRect[i] = m_BorderPoints[i] = m_Transformation.TransWorldToScreen(bounds[i]);
					}
					else
					{
						//Set middle points at the bounding box
						int index = Math.Min((i-bounds.GetLength(0)),bounds.GetLength(0)-2);
						// With four corners, i from 4 to 7 gives index 0, 1, 2, 2, which yields
						// the midpoints of edges 0-1, 1-2 and 2-3. Each pass also overwrites slot
						// 7 with the midpoint of corners 0 and 3, so the last pass leaves slot 7
						// on the closing edge.
						m_BorderPoints[i] = new PointF((m_BorderPoints[index].X+m_BorderPoints[index+1].X)/2
							,(m_BorderPoints[index].Y+m_BorderPoints[index+1].Y)/2);
						//The last middle point lies between the first and the last corner
						m_BorderPoints[m_BorderPoints.GetLength(0)-1] = new PointF((m_BorderPoints[0].X+m_BorderPoints[index+1].X)/2
							,(m_BorderPoints[0].Y+m_BorderPoints[index+1].Y)/2);
					}
				}

				//Save center point
				m_CenterPoint = m_Transformation.TransWorldToScreen(O[0]);		

				float rotCircleOffset = 16;

				// C# % keeps the sign, so -90 becomes 270 and 30 becomes 390; the added 360
				// changes neither sine nor cosine.
				MyAngle = ((MyAngle%360)+360);
				MyAngle = (float)(MyAngle*Math.PI/180);
				// The rotation handle sits 16 pixels from border point 5, the midpoint of edge
				// 1-2, in the direction of the ROI angle; at angle 0 it lies 16 pixels further
				// along x.
				m_RotationPoints[0].X = m_BorderPoints[5].X+(rotCircleOffset*(float)Math.Cos(MyAngle));
				m_RotationPoints[0].Y = m_BorderPoints[5].Y+(rotCircleOffset*(float)Math.Sin(MyAngle));

				return true;
			}
			return false;
		}
		protected override void DrawBounds( System.Drawing.Graphics g )
		{
			RALVONOColor color = new RALVONOColor(true);

			if(RoiLut != null)
			{
				Rectangle bounds = new Rectangle((int)m_BoundsRect[0].X,(int)m_BoundsRect[0].Y,
					(int)(m_BoundsRect[2].X -  m_BoundsRect[0].X ),(int)(m_BoundsRect[2].Y - m_BoundsRect[0].Y));

				LUT lut = LUTRepository.Instance.GetLUT(RoiLut.ImageLUT);
				Size lutsize = new System.Drawing.Size(2,255);
				GraphicsUnit unit = System.Drawing.GraphicsUnit.Pixel;
				// A 2 by 255 LUT bitmap is requested, and its 1 by 254 part at the origin is
				// stretched over the rectangle from corner 0 to corner 2.
				g.DrawImage(lut.GetBitmap(lutsize, true), bounds, new System.Drawing.Rectangle(0, 0, 1, 254), unit);
				g.DrawRectangle(new System.Drawing.Pen(m_ROI.ROIColor,1),bounds);
			}
			
			// The handle paths are cleared on every draw, so they hold geometry only while the
			// object is selected and not grouped.
			m_PathTopLeftRect.Reset();
			m_PathTopRightRect.Reset();
			m_PathBottomRightRect.Reset();
			m_PathBottomLeftRect.Reset();
			m_PathMiddleRightRect.Reset();
			m_PathMiddleLeftRect.Reset();
			m_PathMiddleTopRect.Reset();
			m_PathMiddleBottomRect.Reset();
			m_PathRotationCircle.Reset();
			
			
			if( Selected && !Grouped ) 
			{
				try
				{
					if(m_BorderPoints.GetLength(0) == 8)
					{
						// Each handle is an 8 pixel circle centred on a border point, hence the 4
						// pixel offset; the rotation handle is 10 pixels wide and offset by 5.
						m_PathTopLeftRect.AddEllipse((int)m_BorderPoints[0].X-4,(int)m_BorderPoints[0].Y-4, 8, 8 );			//Region handle
						m_PathTopRightRect.AddEllipse((int)m_BorderPoints[1].X-4,(int)m_BorderPoints[1].Y-4, 8, 8 );
						m_PathBottomRightRect.AddEllipse((int)m_BorderPoints[2].X-4,(int)m_BorderPoints[2].Y-4, 8, 8 );
						m_PathBottomLeftRect.AddEllipse((int)m_BorderPoints[3].X-4,(int)m_BorderPoints[3].Y-4, 8, 8 );

						m_PathMiddleTopRect.AddEllipse((int)m_BorderPoints[4].X-4,(int)m_BorderPoints[4].Y-4, 8, 8 );
						m_PathMiddleRightRect.AddEllipse((int)m_BorderPoints[5].X-4,(int)m_BorderPoints[5].Y-4, 8, 8 );
						m_PathMiddleBottomRect.AddEllipse((int)m_BorderPoints[6].X-4,(int)m_BorderPoints[6].Y-4, 8, 8 );
						m_PathMiddleLeftRect.AddEllipse((int)m_BorderPoints[7].X-4,(int)m_BorderPoints[7].Y-4, 8, 8 );

						m_PathRotationCircle.AddEllipse((int)m_RotationPoints[0].X-5,(int)m_RotationPoints[0].Y-5, 10, 10 );//Rotation handle

						// Only the eight scaling handles are painted; the rotation circle path is
						// built but not drawn here.
						if(EnableScaling)
						{
							g.FillPath(  new SolidBrush(ColorMarker), m_PathTopLeftRect );
							g.DrawPath( new Pen(color.GetBlack()), m_PathTopLeftRect );
							g.FillPath(  new SolidBrush(ColorMarker), m_PathTopRightRect );
							g.DrawPath( new Pen(color.GetBlack()), m_PathTopRightRect );
							g.FillPath(  new SolidBrush(ColorMarker), m_PathBottomRightRect );
							g.DrawPath( new Pen(color.GetBlack()), m_PathBottomRightRect );
							g.FillPath(  new SolidBrush(ColorMarker), m_PathBottomLeftRect );
							g.DrawPath( new Pen(color.GetBlack()), m_PathBottomLeftRect );

							g.FillPath(  new SolidBrush(ColorMarker), m_PathMiddleRightRect );
							g.DrawPath( new Pen(color.GetBlack()), m_PathMiddleRightRect );
							g.FillPath(  new SolidBrush(ColorMarker), m_PathMiddleLeftRect );
							g.DrawPath( new Pen(color.GetBlack()), m_PathMiddleLeftRect );
							g.FillPath(  new SolidBrush(ColorMarker), m_PathMiddleTopRect );
							g.DrawPath( new Pen(color.GetBlack()), m_PathMiddleTopRect );
							g.FillPath(  new SolidBrush(ColorMarker), m_PathMiddleBottomRect );
							g.DrawPath( new Pen(color.GetBlack()), m_PathMiddleBottomRect );
						} 
					}
				}
				catch
				{ 
				}
			}
		}

		
		public override void Draw( System.Drawing.Graphics g )
		{
			try
			{
				PenLine = new System.Drawing.Pen(m_ROI.ROIColor,(float)LineWidth);

				// DrawLabel runs even when CalcPoints returns false, because it checks ROI,
				// transformation and RoiLut itself and converts the transformed bounds on its own.
				if( CalcPoints() )
				{
					DrawBounds( g );
				}

				DrawLabel(g);
			}
			catch( Exception e )
			{
				// Any drawing failure is written to the debug trace instead of reaching the
				// caller.
				DebugTracer myDebug = new DebugTracer();
				myDebug.Write(e );
				myDebug.Trace();
			}
		}



		protected override void DrawLabel( System.Drawing.Graphics g )
		{
			if( ROI != null && m_Transformation != null && RoiLut != null) 
			{
				try
				{
					SizeF textSize = new SizeF(100, 20);

					ROIBounds bounds = ROI.TransformedBounds;
					PointF[] points = m_Transformation.TransWorldToScreen( bounds.BoundsRectPointArray );

					// The 100 by 20 text box is centred on the middle of edge 0-1: with x values
					// 200 and 240 the shift is 50 - 20 = 30, so the box spans 170 to 270 around
					// 220. centerLab sits just above corner 0, and centerLab2 sits at the height
					// of corner 3.
					PointF centerLab = new PointF( points[0].X - (int)(textSize.Width / 2.0f - (points[1].X-points[0].X) / 2.0f), points[0].Y - textSize.Height );
					PointF centerLab2 = new PointF( points[0].X - (int)(textSize.Width / 2.0f - (points[1].X-points[0].X) / 2.0f), points[3].Y );

					m_LabelTextFont = new System.Drawing.Font("Arial",10 , FontStyle.Bold);

					StringFormat sformat = new StringFormat( );
					sformat.Alignment = StringAlignment.Center;

					// The range begin, scaled by ScaleMax, goes at the lower position and the
					// range end at the upper one; both carry RoiUnit.
					g.DrawString(new LMSQuantity(RoiLut.ScaleMax * RoiLut.RangeBegin,RoiUnit).ToString(), FontLabelText, 
						new SolidBrush(m_ROI.ROIColor), new RectangleF(centerLab2, textSize), sformat);

					g.DrawString(new LMSQuantity(RoiLut.ScaleMax * RoiLut.RangeEnd,RoiUnit).ToString(), FontLabelText, 
						new SolidBrush(m_ROI.ROIColor), new RectangleF(centerLab, textSize), sformat);
				}
				catch
				{}
			}
		}


	}
}
