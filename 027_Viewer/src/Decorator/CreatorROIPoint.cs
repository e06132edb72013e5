/*
 * On a left-button release, converts the screen position to world coordinates and adds a point ROI
 * to the creator's ROI set. In a set that is not a multi-container set, the new point replaces the
 * only ROI. It then repaints the control, increments the shared annotation status so observers see
 * a change, and lets the base creator finish the release.
 */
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
	/// Creator of point ROIs: each left click adds one point.
	/// </summary>
	public class CreatorROIPoint : BCreator
	{
		public CreatorROIPoint(Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction)
			: base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
		{
			// One element, so m_WorldPoints already has a size before the first click.
			m_WorldPoints = new PointF[1];
		}

		/// <summary>
		/// Adds a point ROI at the mouse position.
		/// </summary>
		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Left)
				{
					return;
				}

				if (m_RoiSet != null && m_WorldTransformation != null)
				{
					// The new ROI uses the set's transform type, so its vertices are read in the
					// same frame as the set's other ROIs.
					m_WorldPoints = new PointF[] { m_WorldTransformation.TransScreenToWorld(new PointF(e.X, e.Y)) };
					SingleROI newROI = new SingleROI(EROIType.ePointROI, EROIAction.eUndefined, m_RoiSet.ROITransformType);
					newROI.Vertices = m_WorldPoints;
					// A single set keeps at most one ROI; the existing one is removed first, so in
					// effect each click moves the point.
					if (!m_RoiSet.ROISetType.Equals(EROISetType.eMultiContainerSet) && m_RoiSet.Count == 1)
					{
						m_RoiSet.RemoveAt(0);
					}
					m_RoiSet.Add(newROI);
				}

				// Update follows Invalidate so the new point is painted at once, before the status
				// change is published.
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();

				// The counter is read, incremented and written back, and SubjectManager.Update
				// then sends the change to observers.
				GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set(
					((ulong)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Get() + 1));
				SubjectManager.Update();
				base.OnMouseUp(sender, e);
			}
			catch (Exception exp)
			{
				// Any failure is traced and swallowed, so the mouse handler does not throw into
				// the control.
				DebugTracer tracer = new DebugTracer();
				tracer.Write(exp);
				tracer.Trace();
			}
		}
	}
}
