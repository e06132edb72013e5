using System;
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
	/// Base of the creators whose ROI is given by two points, the mouse-down and the mouse-up
	/// position of one drag: line, arrow, scale bar, distance bar and range.
	/// </summary>
	public abstract class BCreatorTwoPoints : BCreator
	{
		#region Protected fields
		/// <summary>
		/// Screen position of the mouse-down point.
		/// </summary>
		protected PointF m_First;
		/// <summary>
		/// Kind of the ROIs created.
		/// </summary>
		protected EROIType m_ROIType;
		#endregion

		/// <summary>
		/// Construction of a two-point ROI creator.
		/// </summary>
		protected BCreatorTwoPoints(Control associatedControl,
			ScaleTransform WorldTransformation,
			ulong AssociatedROISetID,
			ITSubjectEntry<EViewerROIMode> CurrentROIAction,
			EROIType ROIType) :
			base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
		{
			m_ROIType = ROIType;
			m_First = new PointF(0.0f, 0.0f);
			m_RoiPoints = new PointF[0];
			m_WorldPoints = new PointF[2];
		}

		#region overwrite the standard behaviors
		/// <summary>
		/// Starts the line at the mouse-down point.
		/// </summary>
		public override void OnMouseDown(object sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);
			if (e.Button == MouseButtons.Left)
			{
				m_First = new PointF(e.X, e.Y);
				m_RoiPoints = new PointF[0];
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}
		}

		/// <summary>
		/// Draws the line from the mouse-down point to the mouse.
		/// </summary>
		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
			base.OnMouseMove(sender, e);
			if (e.Button == MouseButtons.Left)
			{
				m_RoiPoints = new PointF[] { m_First, new PointF(e.X, e.Y) };
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}
		}

		/// <summary>
		/// Adds the new ROI to the ROI set, unless the mouse did not move.
		/// </summary>
		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Left)
				{
					return;
				}

				PointF last = new PointF(e.X, e.Y);
				if (!m_First.Equals(last) && m_RoiSet != null && m_WorldTransformation != null)
				{
					m_WorldPoints = new PointF[] { m_WorldTransformation.TransScreenToWorld(m_First), m_WorldTransformation.TransScreenToWorld(last) };
					SingleROI newROI = new SingleROI(m_ROIType, EROIAction.eUndefined, m_RoiSet.ROITransformType);
					newROI.Vertices = m_WorldPoints;
					AddROI(newROI);
				}

				m_RoiPoints = new PointF[0];
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();

				GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set(
					((ulong)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Get() + 1));
				SubjectManager.Update();
				base.OnMouseUp(sender, e);
			}
			catch (Exception exp)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(exp);
				tracer.Trace();
			}
		}
		#endregion

		/// <summary>
		/// Adds a ROI as the rectangle creator does: a single-ROI set holding one ROI gets it
		/// replaced.
		/// </summary>
		protected void AddROI(ROI newROI)
		{
			if (m_RoiSet.ROISetType.Equals(EROISetType.eMultiContainerSet))
			{
				m_RoiSet.Add(newROI);
			}
			else if (m_RoiSet.Count == 1)
			{
				m_RoiSet.RemoveAt(0);
				m_RoiSet.Add(newROI);
			}
			else
			{
				m_RoiSet.Add(newROI);
			}
		}

		/// <summary>
		/// Draws the line being dragged.
		/// </summary>
		public override void OnDecoratorPaint(object sender, Graphics g)
		{
			base.OnDecoratorPaint(sender, g);
			if (m_RoiPoints.Length == 2)
			{
				g.DrawLine(new Pen(Color.Green, 2.0f), m_RoiPoints[0], m_RoiPoints[1]);
			}
		}
	}
}
