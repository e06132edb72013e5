using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using CommonDataStructures.ROIs;

namespace ImageConversion.GraphicsObjects
{
	/// <summary>
	/// Closed polygon
	/// </summary>
	public class GraphicsObjectPolygon : GraphicsObjectSingle
	{
		public GraphicsObjectPolygon(SingleROI roi) : base(roi)
		{
		}

		protected override void DrawShape(Graphics g, Pen pen)
		{
			if (m_DataPoints.Length > 1)
				g.DrawPolygon(pen, m_DataPoints);
		}

		public override GraphicsObjectBase HitTest(PointF MousePos)
		{
			if (m_DataPoints == null || m_DataPoints.Length == 0)
				return null;
			if (HitTest(MousePos, m_DataPoints[m_DataPoints.Length - 1], m_DataPoints[0]))
				return this;
			return base.HitTest(MousePos);
		}
	}

	/// <summary>
	/// Rectangle, drawn as the closed polygon of its four corners
	/// </summary>
	public class GraphicsObjectRectangle : GraphicsObjectPolygon
	{
		public GraphicsObjectRectangle(SingleROI roi) : base(roi)
		{
		}
	}

	/// <summary>
	/// Open polyline
	/// </summary>
	public class GraphicsObjectPolyline : GraphicsObjectSingle
	{
		public GraphicsObjectPolyline(SingleROI roi) : base(roi)
		{
		}

		protected override void DrawShape(Graphics g, Pen pen)
		{
			if (m_DataPoints.Length > 1)
				g.DrawLines(pen, m_DataPoints);
		}
	}

	/// <summary>
	/// Straight line from the first to the last vertex
	/// </summary>
	public class GraphicsObjectLine : GraphicsObjectSingle
	{
		public GraphicsObjectLine(SingleROI roi) : base(roi)
		{
		}

		protected override void DrawShape(Graphics g, Pen pen)
		{
			if (m_DataPoints.Length > 1)
				g.DrawLine(pen, m_DataPoints[0], m_DataPoints[m_DataPoints.Length - 1]);
		}
	}

	/// <summary>
	/// Line with an arrow head at its last vertex
	/// </summary>
	public class GraphicsObjectArrow : GraphicsObjectLine
	{
		public GraphicsObjectArrow(SingleROI roi) : base(roi)
		{
		}

		protected override void DrawShape(Graphics g, Pen pen)
		{
			pen.CustomEndCap = new AdjustableArrowCap(4, 4);
			base.DrawShape(g, pen);
		}
	}

	/// <summary>
	/// Ellipse given by its vertices (the outline points)
	/// </summary>
	public class GraphicsObjectEllipse : GraphicsObjectPolygon
	{
		/// <summary>
		/// Number of outline points CreateEllipse returns
		/// </summary>
		public const int EllipsePointCount = 64;

		public GraphicsObjectEllipse(SingleROI roi) : base(roi)
		{
		}

		/// <summary>
		/// The outline points of an axis-aligned ellipse
		/// </summary>
		/// <param name="center">centre</param>
		/// <param name="width">full width</param>
		/// <param name="height">full height</param>
		public static PointF[] CreateEllipse(PointF center, float width, float height)
		{
			PointF[] points = new PointF[EllipsePointCount];
			for (int i = 0; i < EllipsePointCount; i++)
			{
				double a = 2.0 * Math.PI * i / EllipsePointCount;
				points[i] = new PointF(center.X + (float)(width / 2.0 * Math.Cos(a)), center.Y + (float)(height / 2.0 * Math.Sin(a)));
			}
			return points;
		}

		protected override void DrawShape(Graphics g, Pen pen)
		{
			if (m_DataPoints.Length > 2)
				g.DrawClosedCurve(pen, m_DataPoints);
			else if (m_DataPoints.Length == 2)
				g.DrawEllipse(pen, RectangleF.FromLTRB(Math.Min(m_DataPoints[0].X, m_DataPoints[1].X), Math.Min(m_DataPoints[0].Y, m_DataPoints[1].Y),
					Math.Max(m_DataPoints[0].X, m_DataPoints[1].X), Math.Max(m_DataPoints[0].Y, m_DataPoints[1].Y)));
		}
	}

	/// <summary>
	/// Point, drawn as a small cross
	/// </summary>
	public class GraphicsObjectPoint : GraphicsObjectSingle
	{
		public GraphicsObjectPoint(SingleROI roi) : base(roi)
		{
		}

		protected override void DrawShape(Graphics g, Pen pen)
		{
			foreach (PointF p in m_DataPoints)
			{
				g.DrawLine(pen, p.X - 4, p.Y, p.X + 4, p.Y);
				g.DrawLine(pen, p.X, p.Y - 4, p.X, p.Y + 4);
			}
		}
	}

	/// <summary>
	/// Text annotation written at its first vertex: the annotation text (or
	/// date) in its own font and colour, else the ROI's name
	/// </summary>
	public class GraphicsObjectText : GraphicsObjectSingle
	{
		public GraphicsObjectText(SingleROI roi) : base(roi)
		{
			AnnotationROI annotation = roi as AnnotationROI;
			if (annotation != null)
			{
				if (annotation.AnnFont != null)
					FontLabelText = annotation.AnnFont;
				ColorLine = annotation.AnnTextColour;
			}
		}

		/// <summary>
		/// The text drawn
		/// </summary>
		public string Text
		{
			get
			{
				AnnotationROI annotation = m_ROI as AnnotationROI;
				if (annotation == null)
					return m_ROI.Name;
				if (annotation.ROIType == TaldeVel.EROIType.ROIDateTime && annotation.AnnDateTimeFormat != null)
					return annotation.AnnDateTime.ToString(annotation.AnnDateTimeFormat);
				return annotation.AnnText;
			}
		}

		protected override void DrawShape(Graphics g, Pen pen)
		{
		}

		protected override void DrawLabel(Graphics g)
		{
			string text = Text;
			if (text == null || text.Length == 0 || m_DataPoints.Length == 0)
				return;
			SizeF size = g.MeasureString(text, FontLabelText);
			m_LabelRect = new RectangleF(m_DataPoints[0], size);
			using (SolidBrush brush = new SolidBrush(ColorLine))
			{
				g.DrawString(text, FontLabelText, brush, m_LabelRect);
			}
		}

		public override GraphicsObjectBase HitTest(PointF MousePos)
		{
			return m_LabelRect.Contains(MousePos) ? this : null;
		}
	}

	/// <summary>
	/// Range indicator: the bounding rectangle of the ROI
	/// </summary>
	public class GraphicsObjectRange : GraphicsObjectSingle
	{
		public GraphicsObjectRange(SingleROI roi) : base(roi)
		{
		}

		protected override void DrawShape(Graphics g, Pen pen)
		{
			if (m_BorderPoints.Length >= 4)
				g.DrawPolygon(pen, new PointF[] { m_BorderPoints[0], m_BorderPoints[1], m_BorderPoints[2], m_BorderPoints[3] });
		}
	}

	/// <summary>
	/// Composite ROI: draws its children
	/// </summary>
	public class GraphicsObjectComposite : GraphicsObjectBase
	{
		protected ArrayList m_Children;

		public GraphicsObjectComposite(CompositeROI roi, ArrayList children) : base(roi)
		{
			m_Children = children;
		}

		/// <summary>
		/// The graphics objects of the children (entries may be null)
		/// </summary>
		public ArrayList Children
		{
			get { return m_Children; }
		}

		protected override bool CalcPoints()
		{
			return m_Transformation != null;
		}

		public override void Draw(Graphics g)
		{
			if (!CalcPoints())
				return;
			foreach (GraphicsObjectBase child in m_Children)
			{
				if (child == null)
					continue;
				child.Transformation = m_Transformation;
				child.Selected = Selected;
				child.Grouped = true;
				child.Draw(g);
			}
		}

		public override GraphicsObjectBase HitTest(PointF MousePos)
		{
			foreach (GraphicsObjectBase child in m_Children)
			{
				if (child != null && child.HitTest(MousePos) != null)
					return this;
			}
			return null;
		}

		public override void Dispose()
		{
			foreach (GraphicsObjectBase child in m_Children)
			{
				if (child != null)
					child.Dispose();
			}
			base.Dispose();
		}
	}
}
