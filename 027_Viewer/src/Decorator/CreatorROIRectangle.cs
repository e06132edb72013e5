using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SoftwarePatterns;
using GUISubject.Enums;

using CommonDataStructures;
using CommonDataStructures.ROIs;
using ImageProcessing;
using TaldeVel;

namespace Viewer.Decorator
{
	/// <summary>
	/// Handles the creation of a new rectangular ROIs
	/// using mouse input on the <see cref="ViewerControl"/>.
	/// </summary>
	public class CreatorROIRectangle : BCreator
	{
		#region Protected fields

		/// <summary>
		/// Screen position of the mouse-down corner; reset to (-1, -1) after each mouse-up so the
		/// next drag starts fresh.
		/// </summary>
		protected PointF m_First;
		/// <summary>
		/// New ROI to create.
		/// </summary>
		protected SingleROI m_NewROI;
		/// <summary>
		/// Aspect ratio created ROI.
		/// </summary>
		double m_AspectRatio;
		#endregion
		
		/// <summary>
		/// Construction of ROI rectangle creator.
		/// </summary>
		/// <param name="associatedControl"> derived by <see cref="BDecorator"/> </param>
		/// <param name="AssociatedROISetID"> ROI-Set-ID for the new creted ROI </param>
		/// <param name="CurrentROIAction"> To change the current action at the end of a creation
		/// see <see cref="OnMouseUp"/></param>
		public CreatorROIRectangle (Control associatedControl,
			ScaleTransform WorldTransformation,
			ulong AssociatedROISetID,
			ITSubjectEntry<EViewerROIMode> CurrentROIAction,
			double AspectRatio ) :
			base (associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
		{
			// Both point arrays hold exactly four corners, in the order top-left, top-right,
			// bottom-right, bottom-left.
			m_First = new PointF (0.0f, 0.0f);
			m_RoiPoints = new PointF [4];
			m_WorldPoints = new PointF [4];
			m_AspectRatio = AspectRatio;
		}

		/// <summary>
		/// Aspect ratio of new created ROI.
		/// </summary>
		public double AspectRatio
		{
			get {return m_AspectRatio;}
		}

		#region overwrite the standard behaviors
		/// <summary>
		/// Override mouse down event form BDecorator.
		/// start new rectangle on screen using mouse down 
		/// draw view updated
		/// </summary>
		/// <param name="sender"> Sending object </param>
		/// <param name="e"> Event arguments </param>
		public override void OnMouseDown(object sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender,e);
			if (e.Button == MouseButtons.Left)
			{
				m_First = new PointF((float)e.X,(float)e.Y);
				// are currently draw area
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}
		}

		/// <summary>
		/// Override mouse move event
		/// calculate rectangle near the mouse movement
		/// draw view updated
		/// </summary>
		/// <param name="sender"> Sending object </param>
		/// <param name="e"> Event arguments </param>
		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
			base.OnMouseMove(sender, e);

			if (e.Button == MouseButtons.Left)
			{
				CreateRectPoints(m_First, new PointF((float)e.X,(float)e.Y));
				//currently write area
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}
		}

		/// <summary>
		/// Override mouse up event
		/// calculate rectangle near the mouse movement
		/// set mouse point into m_Poins field
		/// create new ROI and set values of first an second mouse point
		/// add new <see cref="SingleROI"/> into <see cref="ROISet"/>
		/// draw view updated
		/// </summary>
		/// <param name="sender"> Sending object </param>
		/// <param name="e"> Event arguments </param>
		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				
				if (e.Button != MouseButtons.Left)
				{
					return;
				}
				// calculate first mouse point near rectangle
				CreateRectPoints(m_First, new PointF((float)e.X,(float)e.Y));
				// add new ROI if mouse points are different
				if (!(m_First.Equals(new PointF((float)e.X,(float)e.Y))) &&
					(m_RoiSet != null))
				{
					EROIType currentType = EROIType.eRectangle;
					// An aspect ratio of exactly 1.0 marks the ROI as a square rather than a
					// rectangle.
					if (m_AspectRatio == 1.0)
					{
						currentType = EROIType.eSquare;
					}

					m_NewROI = new SingleROI (currentType, EROIAction.eUndefined, m_RoiSet.ROITransformType);
					// The ROI takes the shared m_WorldPoints array itself, so a later
					// CreateRectPoints call overwrites these vertices unless SingleROI copies
					// them.
					m_NewROI.Vertices = m_WorldPoints;

					if (m_RoiSet.ROISetType.Equals(EROISetType.eMultiContainerSet))
					{
						m_RoiSet.Add(m_NewROI);
					}
					else if (m_RoiSet.Count == 1)
					{
						m_RoiSet.RemoveAt(0);
						m_RoiSet.Add(m_NewROI);
					}
					else
					{
						m_RoiSet.Add(m_NewROI);
					}
					

					// Each reserved set ID gets its own styling; the scaling ROI is also bound to
					// the active partition as its channel.
					if (m_RoiSet.ID == ROIRepository.ROISetID_Annotation)
					{
						m_NewROI.Name = "";
						m_NewROI.ROIColor = SingleROI.DefaultAnnotationColour;
					}
					else if (m_RoiSet.ID == ROIRepository.ROISetID_ROIScaling)
					{
						
						m_NewROI.Name = ResLibrary.ResObj.Instance.GetString("ID_ROIName_Scaling");
						m_NewROI.ROIColor = Color.LightSeaGreen;
						m_NewROI.PenDashStyle = DashStyle.Dot;
						m_NewROI.PenWidth = 1.5f;
						m_NewROI.Channel = (int)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ActivePartitionIndex.Get();
					}
					else if (m_RoiSet.ID == ROIRepository.ROISetID_ConfocalZoomIn)
					{
						// After a confocal zoom-in ROI is drawn, the mode is set back to rectangle
						// creation.
						m_CurrentROIAction.Set(EViewerROIMode.eCreateRectangle);
					}
					
				}
				// Collapsing both corners to (-1, -1) leaves a zero-size polygon, which erases the
				// temporary outline on the next paint.
				m_First = new PointF (-1.0f, -1.0f);
				CreateRectPoints(m_First, m_First);
				//eraise temporary rectangle
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();	

				// AnnotationStatus is bumped on every left mouse-up, even when no ROI was added,
				// so observers always refresh.
				GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set(
				((ulong)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Get() + 1));
				SubjectManager.Update();
				base.OnMouseUp (sender, e);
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
		/// Draw maked rectangle in screen for visualisation of created ROI.
		/// </summary>
		/// <param name="sender"> Sending object </param>
		/// <param name="g"> Graphics object of parent GUI element</param>
		public override void OnDecoratorPaint(object sender, Graphics g)
		{
			base.OnDecoratorPaint(sender, g);
			g.DrawPolygon (new Pen (Color.Green,2.0f), m_RoiPoints);
		}
		
		/// <summary>
		/// Create <see cref="PointF"/> array representation 
		/// of an rectangle between two points.
		/// </summary>
		/// <param name="p1"> First point </param>
		/// <param name="p2"> Second point </param>
		/// <returns> Array representation for 
		/// <see cref="PointF"/> as rectangle</returns>
		protected PointF[] CreateRectPoints(PointF p1, PointF p2)
		{
			// A positive aspect ratio fixes the shape to height/width = ratio. The longer drag
			// side sets the size, and the drag direction keeps its sign. Example: ratio 0.5 and a
			// drag of (+40, -10) give side 40, so the drag becomes (+40, -20).
			if (m_AspectRatio > 0)
			{
				float deltaX = p2.X - p1.X;
				float deltaY = p2.Y - p1.Y;
				float side = Math.Max (Math.Abs(deltaX), Math.Abs(deltaY));
				float factorX = (deltaX >= 0.0f) ? 1 : -1;
				float factorY = (deltaY >= 0.0f) ? 1 : -1;
				// A ratio above 1 makes the height the full side and shrinks the width. Example:
				// ratio 2 and side 40 give a width of 20.
				if (m_AspectRatio <= 1.0 )
				{
					deltaX = factorX * side;
					deltaY = factorY * side * (float)m_AspectRatio;
				}
				else
				{
					deltaY = factorY * side;
					deltaX = factorX* side * (float)(1.0/m_AspectRatio);
				}
				p2.X = p1.X + deltaX;
				p2.Y = p1.Y + deltaY;
			}

			// Normalising the corners lets a drag in any direction produce the same clockwise
			// corner order.
			float left = Math.Min (p1.X, p2.X);
			float right = Math.Max(p1.X, p2.X);
			float top = Math.Min (p1.Y, p2.Y);
			float bottom = Math.Max(p1.Y, p2.Y);
			float width = right - left;
			float height = bottom - top;
			m_RoiPoints[0] = new PointF(left, top);
			m_RoiPoints[1] = new PointF(left + width, top);
			m_RoiPoints[2] = new PointF(left + width, top + height);
			m_RoiPoints[3] = new PointF(left, top + height);
			// Without a world transformation the method returns null and m_WorldPoints stays
			// unchanged.
			if (m_WorldTransformation != null)
			{
				int ptr=0;
				foreach (PointF point in m_RoiPoints)
				{
					m_WorldPoints[ptr] = m_WorldTransformation.TransScreenToWorld (point);
					ptr++;
				}
				return m_WorldPoints;
			}
			else
			{
				return null;
			}
		}
	}
}
