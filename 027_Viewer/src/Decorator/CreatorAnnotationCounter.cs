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
	/// Creator of counter annotations: each left click places the next number of the count.
	/// </summary>
	public class CreatorAnnotationCounter : BCreator
	{
		public CreatorAnnotationCounter(Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction)
			: base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
		{
			m_WorldPoints = new PointF[1];
		}

		/// <summary>
		/// Adds a counter annotation at the mouse position; its text is one more than the number
		/// of counters already in the set.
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
					int count = 0;
					foreach (ROI roi in m_RoiSet)
					{
						if (roi.ROIType == EROIType.eAnnotationCountROI)
						{
							count++;
						}
					}

					m_WorldPoints = new PointF[] { m_WorldTransformation.TransScreenToWorld(new PointF(e.X, e.Y)) };
					AnnotationROI newROI = new AnnotationROI(EROIType.eAnnotationCountROI, EROIAction.eUndefined, m_RoiSet.ROITransformType);
					newROI.Vertices = m_WorldPoints;
					newROI.AnnText = (count + 1).ToString();
					newROI.AnnTextColour = SingleROI.DefaultAnnotationColour;
					newROI.Name = "";
					m_RoiSet.Add(newROI);
				}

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
	}
}
