using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using CommonDataStructures;
using CommonDataStructures.ROIs;

namespace ImageConversion.GraphicsObjects
{
	/// <summary>
	/// Base of the drawable objects that show a region of interest on screen
	/// or in an exported image. The ROI is held in world coordinates; the
	/// transformation maps it onto the drawing area.
	/// </summary>
	public abstract class GraphicsObjectBase : IDisposable
	{
		#region Members
		protected ROI m_ROI;
		protected ScaleTransform m_Transformation;

		protected PointF[] m_DataPoints;
		protected PointF[] m_BorderPoints = new PointF[0];
		protected PointF[] m_BoundsRect = new PointF[4];
		protected PointF[] m_RotationPoints = new PointF[1];
		protected PointF m_CenterPoint = new PointF(0, 0);
		protected RectangleF m_LabelRect = RectangleF.Empty;
		protected Font m_LabelTextFont = new Font("Arial", 8);

		protected GraphicsPath m_PathTopLeftRect = new GraphicsPath();
		protected GraphicsPath m_PathTopRightRect = new GraphicsPath();
		protected GraphicsPath m_PathBottomRightRect = new GraphicsPath();
		protected GraphicsPath m_PathBottomLeftRect = new GraphicsPath();
		protected GraphicsPath m_PathMiddleRightRect = new GraphicsPath();
		protected GraphicsPath m_PathMiddleLeftRect = new GraphicsPath();
		protected GraphicsPath m_PathMiddleTopRect = new GraphicsPath();
		protected GraphicsPath m_PathMiddleBottomRect = new GraphicsPath();
		protected GraphicsPath m_PathRotationCircle = new GraphicsPath();

		private bool m_Selected = false;
		private bool m_Grouped = false;
		private bool m_EnableScaling = true;
		private double m_LineWidth = 1.0;
		private DashStyle m_LineStyle = DashStyle.Solid;
		private Color m_ColorLine = Color.Empty;
		private Color m_ColorMarker = Color.White;
		private string m_Unit0 = "";
		private string m_Unit1 = "";
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="roi">the ROI drawn by this object</param>
		protected GraphicsObjectBase(ROI roi)
		{
			m_ROI = roi;
			if (roi != null)
			{
				m_LineWidth = roi.LineWidth;
				m_LineStyle = roi.PenDashStyle;
				m_Selected = roi.Selected;
			}
		}

		#region Properties
		/// <summary>
		/// The ROI drawn by this object
		/// </summary>
		public ROI ROI
		{
			get { return m_ROI; }
		}

		/// <summary>
		/// World to screen transformation; nothing is drawn without it
		/// </summary>
		public ScaleTransform Transformation
		{
			get { return m_Transformation; }
			set { m_Transformation = value; }
		}

		/// <summary>
		/// Whether the object is drawn selected: the selection of its ROI, which the viewer's
		/// tools (select all, erase) read and set
		/// </summary>
		public bool Selected
		{
			get { return m_ROI != null ? m_ROI.Selected : m_Selected; }
			set { m_Selected = value; if (m_ROI != null) m_ROI.Selected = value; }
		}

		public bool Grouped
		{
			get { return m_Grouped; }
			set { m_Grouped = value; }
		}

		/// <summary>
		/// Whether the resize handles are painted when selected
		/// </summary>
		public bool EnableScaling
		{
			get { return m_EnableScaling; }
			set { m_EnableScaling = value; }
		}

		public double LineWidth
		{
			get { return m_LineWidth; }
			set { m_LineWidth = value; }
		}

		public DashStyle LineStyle
		{
			get { return m_LineStyle; }
			set { m_LineStyle = value; }
		}

		public Font FontLabelText
		{
			get { return m_LabelTextFont; }
			set { m_LabelTextFont = value; }
		}

		/// <summary>
		/// Line colour; empty means the colour of the ROI
		/// </summary>
		public Color ColorLine
		{
			get
			{
				if (m_ColorLine.IsEmpty && m_ROI != null)
					return m_ROI.ROIColor;
				return m_ColorLine;
			}
			set { m_ColorLine = value; }
		}

		public Color ColorMarker
		{
			get { return m_ColorMarker; }
			set { m_ColorMarker = value; }
		}

		/// <summary>
		/// Unit of the x axis of the world coordinates
		/// </summary>
		public string Unit0
		{
			get { return m_Unit0; }
			set { m_Unit0 = value; }
		}

		/// <summary>
		/// Unit of the y axis of the world coordinates
		/// </summary>
		public string Unit1
		{
			get { return m_Unit1; }
			set { m_Unit1 = value; }
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Draws the object: outline, bounds and label
		/// </summary>
		public abstract void Draw(Graphics g);

		/// <summary>
		/// Computes the screen points from the ROI and the transformation
		/// </summary>
		/// <returns>false if there is nothing to draw</returns>
		protected abstract bool CalcPoints();

		/// <summary>
		/// Draws the selection handles
		/// </summary>
		protected virtual void DrawBounds(Graphics g)
		{
			m_PathTopLeftRect.Reset();
			m_PathTopRightRect.Reset();
			m_PathBottomRightRect.Reset();
			m_PathBottomLeftRect.Reset();
			m_PathMiddleRightRect.Reset();
			m_PathMiddleLeftRect.Reset();
			m_PathMiddleTopRect.Reset();
			m_PathMiddleBottomRect.Reset();
			m_PathRotationCircle.Reset();

			if (!Selected || Grouped || !EnableScaling || m_BorderPoints == null || m_BorderPoints.Length != 8)
				return;

			GraphicsPath[] paths = new GraphicsPath[] { m_PathTopLeftRect, m_PathTopRightRect, m_PathBottomRightRect, m_PathBottomLeftRect,
				m_PathMiddleTopRect, m_PathMiddleRightRect, m_PathMiddleBottomRect, m_PathMiddleLeftRect };
			for (int i = 0; i < paths.Length; i++)
			{
				paths[i].AddEllipse((int)m_BorderPoints[i].X - 4, (int)m_BorderPoints[i].Y - 4, 8, 8);
				DrawMarker(g, paths[i]);
			}
			if (m_RotationPoints != null && m_RotationPoints.Length > 0)
			{
				m_PathRotationCircle.AddEllipse((int)m_RotationPoints[0].X - 5, (int)m_RotationPoints[0].Y - 5, 10, 10);
				DrawMarker(g, m_PathRotationCircle);
			}
		}

		/// <summary>
		/// Draws the name of the ROI beside it
		/// </summary>
		protected virtual void DrawLabel(Graphics g)
		{
			if (m_ROI == null || m_DataPoints == null || m_DataPoints.Length == 0 || m_ROI.Name == null || m_ROI.Name.Length == 0)
				return;
			SizeF size = g.MeasureString(m_ROI.Name, FontLabelText);
			m_LabelRect = new RectangleF(m_DataPoints[0].X, m_DataPoints[0].Y - size.Height, size.Width, size.Height);
			using (SolidBrush brush = new SolidBrush(ColorLine))
			{
				g.DrawString(m_ROI.Name, FontLabelText, brush, m_LabelRect);
			}
		}

		/// <summary>
		/// Paints one handle
		/// </summary>
		protected virtual void DrawMarker(Graphics g, GraphicsPath path)
		{
			using (SolidBrush brush = new SolidBrush(ColorMarker))
			{
				g.FillPath(brush, path);
			}
			using (Pen pen = new Pen(Color.Black))
			{
				g.DrawPath(pen, path);
			}
		}

		/// <summary>
		/// A pen in the line colour, width and style
		/// </summary>
		protected Pen CreatePen()
		{
			Pen pen = new Pen(ColorLine, (float)LineWidth);
			pen.DashStyle = LineStyle;
			return pen;
		}
		#endregion

		#region Hit test
		/// <summary>
		/// Returns this object if MousePos hits it, else null
		/// </summary>
		public virtual GraphicsObjectBase HitTest(PointF MousePos)
		{
			if (m_DataPoints == null)
				return null;
			for (int i = 0; i < m_DataPoints.Length - 1; i++)
			{
				if (HitTest(MousePos, m_DataPoints[i], m_DataPoints[i + 1]))
					return this;
			}
			if (m_DataPoints.Length == 1 && HitTest(MousePos, m_DataPoints[0], m_DataPoints[0]))
				return this;
			return null;
		}

		/// <summary>
		/// Whether MousePos lies within 3 pixels of the segment P1-P2
		/// </summary>
		protected bool HitTest(PointF MousePos, PointF P1, PointF P2)
		{
			double dx = P2.X - P1.X;
			double dy = P2.Y - P1.Y;
			double len2 = dx * dx + dy * dy;
			double t = 0.0;
			if (len2 > 0.0)
				t = Math.Max(0.0, Math.Min(1.0, ((MousePos.X - P1.X) * dx + (MousePos.Y - P1.Y) * dy) / len2));
			double px = P1.X + t * dx - MousePos.X;
			double py = P1.Y + t * dy - MousePos.Y;
			return Math.Sqrt(px * px + py * py) <= 3.0;
		}
		#endregion

		#region IDisposable
		public virtual void Dispose()
		{
			m_PathTopLeftRect.Dispose();
			m_PathTopRightRect.Dispose();
			m_PathBottomRightRect.Dispose();
			m_PathBottomLeftRect.Dispose();
			m_PathMiddleRightRect.Dispose();
			m_PathMiddleLeftRect.Dispose();
			m_PathMiddleTopRect.Dispose();
			m_PathMiddleBottomRect.Dispose();
			m_PathRotationCircle.Dispose();
		}
		#endregion
	}
}
