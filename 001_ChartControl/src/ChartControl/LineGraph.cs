/*
 * Draws a data series as a line through its points, as a staircase, or with small square markers,
 * and keeps the drawing inside the chart area. Draw maps the world points to pixels through the
 * transform the item holds and sets a clip for the chart area. It draws nothing until that
 * transform is set and the data is valid. GetBounds reports the extent of the same points for
 * autoscaling.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using CommonDataStructures;

namespace ChartControl
{
	/// <summary>
	/// A data series drawn as a line through its points, optionally with markers at the points or
	/// as discrete steps. The chart view hands it the axis scaling types before each draw.
	/// </summary>
	public class LineGraph : ChartItem, ILineGraph
	{
		protected Color			m_LineColor = Color.Blue;
		protected bool			m_ShowDataMarkers;
		protected bool			m_DrawDiscreteValues;
		/// <summary>
		/// The three scaling types start as normal and are only stored here; Draw does not read
		/// them.
		/// </summary>
		protected EScalingType	m_XScaling = EScalingType.eNormal;
		protected EScalingType	m_YScaling = EScalingType.eNormal;
		protected EScalingType	m_ZScaling = EScalingType.eNormal;

		public LineGraph()
		{
		}

		public PointF[] DataPoints
		{
			get { return m_DataPoints; }
			set { m_DataPoints = value; }
		}

		public Color LineColor
		{
			get { return m_LineColor; }
			set { m_LineColor = value; }
		}

		public bool ShowDataMarkers
		{
			get { return m_ShowDataMarkers; }
			set { m_ShowDataMarkers = value; }
		}

		public bool DrawDiscreteValues
		{
			get { return m_DrawDiscreteValues; }
			set { m_DrawDiscreteValues = value; }
		}

		public EScalingType XScaling
		{
			get { return m_XScaling; }
			set { m_XScaling = value; }
		}

		public EScalingType YScaling
		{
			get { return m_YScaling; }
			set { m_YScaling = value; }
		}

		public EScalingType ZScaling
		{
			get { return m_ZScaling; }
			set { m_ZScaling = value; }
		}

		public override bool HasAutoScaleProperties()
		{
			return true;
		}

		public override XYZBounds GetBounds()
		{
			XYZBounds bounds = new XYZBounds();
			// Each point widens the bounds through CheckBounds. An empty array returns a fresh
			// XYZBounds with no point checked.
			foreach(PointF p in m_DataPoints)
				bounds.CheckBounds(p);
			return bounds;
		}

		public override void Draw(Graphics grfx)
		{
			if(m_TheTransform == null || !ValidData) return;

			// Replace discards any earlier clip, so line parts outside the chart area are cut off;
			// ResetClip at the end lifts it again for whatever is drawn next.
			grfx.SetClip(m_TheTransform.ChartArea, CombineMode.Replace);
			// The pixel points are recomputed on every draw, so they follow the current transform.
			m_PixelDataPoints = m_TheTransform.TransWorldToScreen(m_DataPoints);
			using(Pen pen = new Pen(m_LineColor))
			{
				if(m_DrawDiscreteValues)
				{
					for(int i = 1; i < m_PixelDataPoints.Length; i++)
					{
						PointF a = m_PixelDataPoints[i - 1];
						PointF b = m_PixelDataPoints[i];
						// Each pair draws a horizontal run at the earlier point's height, then a
						// vertical jump. For a=(10,50) and b=(30,20), the lines go (10,50) to
						// (30,50), then (30,50) to (30,20). A single point draws no line.
						grfx.DrawLine(pen, a.X, a.Y, b.X, a.Y);
						grfx.DrawLine(pen, b.X, a.Y, b.X, b.Y);
					}
				}
				else if(m_PixelDataPoints.Length > 1)
				{
					// DrawLines needs at least two points, hence the length check. A lone point
					// gets only its marker, if markers are on.
					grfx.DrawLines(pen, m_PixelDataPoints);
				}
				if(m_ShowDataMarkers)
				{
					foreach(PointF p in m_PixelDataPoints)
						grfx.DrawRectangle(pen, p.X - 2, p.Y - 2, 4, 4);
				}
			}
			grfx.ResetClip();
		}
	}
}
