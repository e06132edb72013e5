using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using SoftwarePatterns;
using CommonDataStructures.ROIs;

namespace ImageConversion.GraphicsObjects
{
	/// <summary>
	/// Graphics object of a single ROI: its vertices are transformed by the
	/// ROI's own transformation and then mapped onto the screen.
	/// </summary>
	public abstract class GraphicsObjectSingle : GraphicsObjectBase
	{
		/// <summary>
		/// The single ROI drawn by this object
		/// </summary>
		protected new SingleROI m_ROI;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="roi">linked roi</param>
		protected GraphicsObjectSingle(SingleROI roi) : base(roi)
		{
			m_ROI = roi;
		}

		/// <summary>
		/// Fills m_DataPoints with the screen vertices, m_BorderPoints with the
		/// four corners and four edge midpoints of the bounds, the centre and
		/// the rotation handle.
		/// </summary>
		protected override bool CalcPoints()
		{
			if (m_ROI == null || m_Transformation == null)
				return false;

			TaldeVel.ROITransformation t = m_ROI.ResultantTransformation;
			Matrix matrix = t.CreateMatrix();

			PointF[] P = (PointF[])m_ROI.Vertices.Clone();
			PointF[] bounds = (PointF[])m_ROI.InitialBounds.BoundsRectPointArray.Clone();
			PointF[] O = new PointF[] { new PointF(0, 0) };
			matrix.TransformPoints(P);
			matrix.TransformPoints(bounds);
			matrix.TransformPoints(O);

			m_DataPoints = m_Transformation.TransWorldToScreen(P);
			m_BorderPoints = new PointF[bounds.Length * 2];
			for (int i = 0; i < bounds.Length; i++)
			{
				m_BorderPoints[i] = m_Transformation.TransWorldToScreen(bounds[i]);
				if (i < m_BoundsRect.Length)
					m_BoundsRect[i] = m_BorderPoints[i];
			}
			for (int i = 0; i < bounds.Length; i++)
			{
				PointF a = m_BorderPoints[i];
				PointF b = m_BorderPoints[(i + 1) % bounds.Length];
				m_BorderPoints[bounds.Length + i] = new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2);
			}
			m_CenterPoint = m_Transformation.TransWorldToScreen(O[0]);

			if (m_BorderPoints.Length == 8)
			{
				double angle = (t.Rotation % 360) * Math.PI / 180;
				m_RotationPoints = new PointF[1];
				m_RotationPoints[0].X = m_BorderPoints[5].X + 16 * (float)Math.Cos(angle);
				m_RotationPoints[0].Y = m_BorderPoints[5].Y + 16 * (float)Math.Sin(angle);
			}
			return true;
		}

		/// <summary>
		/// Draws the shape of the screen points
		/// </summary>
		protected virtual void DrawShape(Graphics g, Pen pen)
		{
		}

		public override void Draw(Graphics g)
		{
			try
			{
				if (CalcPoints())
				{
					using (Pen pen = CreatePen())
					{
						DrawShape(g, pen);
					}
					DrawBounds(g);
					DrawLabel(g);
				}
			}
			catch (Exception e)
			{
				// Drawing errors are traced, not rethrown.
				DebugTracer myDebug = new DebugTracer();
				myDebug.Write(e);
				myDebug.Trace();
			}
		}
	}
}
