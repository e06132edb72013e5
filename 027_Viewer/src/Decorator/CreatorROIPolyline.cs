using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using SoftwarePatterns;
using GUISubject.Enums;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using TaldeVel;

namespace Viewer.Decorator
{
	/// <summary>
	/// Creator of polyline ROIs: each left click adds a vertex, a double click ends the line.
	/// </summary>
	public class CreatorROIPolyline : BCreator
	{
		private PointF m_Current;
		private ArrayList m_ROIPointList = new ArrayList();

		public CreatorROIPolyline(Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction)
			: base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
		{
		}

		/// <summary>
		/// Adds a vertex at the mouse position.
		/// </summary>
		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
			base.OnMouseUp(sender, e);
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			PointF point = new PointF(e.X, e.Y);
			if (m_ROIPointList.Count == 0 || !point.Equals(m_ROIPointList[m_ROIPointList.Count - 1]))
			{
				m_ROIPointList.Add(point);
			}
			m_Current = point;
			m_AssociatedControl.Invalidate();
			m_AssociatedControl.Update();
		}

		/// <summary>
		/// Follows the mouse with the segment from the last vertex.
		/// </summary>
		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
			base.OnMouseMove(sender, e);
			if (m_ROIPointList.Count > 0)
			{
				m_Current = new PointF(e.X, e.Y);
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}
		}

		/// <summary>
		/// Ends the polyline and adds it to the ROI set when it has two vertices or more.
		/// </summary>
		public override void OnDoubleClick(object sender, EventArgs e)
		{
			try
			{
				if (m_ROIPointList.Count > 1 && m_RoiSet != null && m_WorldTransformation != null)
				{
					m_WorldPoints = new PointF[m_ROIPointList.Count];
					for (int i = 0; i < m_ROIPointList.Count; i++)
					{
						m_WorldPoints[i] = m_WorldTransformation.TransScreenToWorld((PointF)m_ROIPointList[i]);
					}

					SingleROI newROI = new SingleROI(EROIType.ePolylineROI, EROIAction.eUndefined, m_RoiSet.ROITransformType);
					newROI.Vertices = m_WorldPoints;
					if (!m_RoiSet.ROISetType.Equals(EROISetType.eMultiContainerSet) && m_RoiSet.Count == 1)
					{
						m_RoiSet.RemoveAt(0);
					}
					m_RoiSet.Add(newROI);
				}

				m_ROIPointList.Clear();
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();

				GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set(
					((ulong)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Get() + 1));
				SubjectManager.Update();
				base.OnDoubleClick(sender, e);
			}
			catch (Exception exp)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(exp);
				tracer.Trace();
			}
		}

		/// <summary>
		/// Draws the vertices given so far and the segment to the mouse.
		/// </summary>
		public override void OnDecoratorPaint(object sender, Graphics g)
		{
			base.OnDecoratorPaint(sender, g);
			if (m_ROIPointList.Count == 0)
			{
				return;
			}

			PointF[] points = new PointF[m_ROIPointList.Count + 1];
			m_ROIPointList.CopyTo(points);
			points[points.Length - 1] = m_Current;
			g.DrawLines(new Pen(Color.Green, 2.0f), points);
		}
	}
}
