/*
 * Lets the user place a text or timestamp annotation with the mouse. A left-button press records
 * the start point, and the release opens a dialog at the dragged rectangle. On OK, an
 * AnnotationROI sized to the dialog's text is added to the ROI set. CreateRectPoints fills the
 * shared m_RoiPoints (screen) and m_WorldPoints (world) arrays: OnDecoratorPaint draws the first,
 * and the new ROI takes the second as its vertices. Mouse moves are ignored, so no outline follows
 * the cursor while dragging. The dialog's default date is the first timestamp of the selected
 * image, or the current time.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CommonDataStructures;
using CommonDataStructures.ROIs;
using ImageProcessing;
using SoftwarePatterns;
using GUISubject.Enums;
using TaldeVel;
using GUISubject;

namespace Viewer.Decorator
{
	/// <summary>
	/// Summary description for CreatorAnnotationText.
	/// </summary>

	public class CreatorAnnotationText : BCreator
	{
		/// <summary>
		/// Mouse point, while mouse down.
		/// </summary>
		private PointF m_First;
		/// <summary>
		/// New created annotation ROI.
		/// </summary>
		private AnnotationROI m_NewROI;

		/// <summary>
		/// Construction of ROI creator.
		/// </summary>
		/// <param name="associatedControl"> invoked GUI element </param>
		/// <param name="WorldTransformation"></param>
		/// <param name="AssociatedROISetID"> ROI-Set-ID for the new creted ROI </param>
		/// <param name="CurrentROIAction"> Status for change from eCreateTextLabel 
		/// to eNone after <see cref="OnMouseUp"/></param>
		public CreatorAnnotationText (Control associatedControl,
			ScaleTransform WorldTransformation,
			ulong AssociatedROISetID,
			ITSubjectEntry<EViewerROIMode> CurrentROIAction ) :
			base (associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
		{
			// Both arrays hold exactly four corners, because CreateRectPoints writes into them in
			// place and does not allocate new ones.
			m_First = new PointF (0.0f, 0.0f);
			m_RoiPoints = new PointF [4];
			m_WorldPoints = new PointF [4];
		}
		
		#region overwrite the standard behaviors
		
		public override void OnMouseDown(object sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender,e);
			if (e.Button == MouseButtons.Left)
			{
				// Kept in control coordinates; OnMouseUp and GetTextInput use it as the
				// rectangle's anchor corner.
				m_First = new PointF((float)e.X,(float)e.Y);
				m_AssociatedControl.Invalidate();
				// are currently draw area
				m_AssociatedControl.Update();
			}
		}

		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
		}

		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			try
			{	/* bug fix changing to screen positions */
				// Fills m_RoiPoints from press to release; GetTextInput reads these corners to
				// place its dialog before it resizes the rectangle.
				CreateRectPoints(m_First, new PointF((float)e.X,(float)e.Y));

				// add new ROI if ROISet is available
				if (m_RoiSet != null)
				{
					// On OK this also creates m_NewROI and recomputes both point arrays from the
					// dialog's text size.
					bool OK = GetTextInput();
					if (OK)
					{
						m_NewROI.Vertices = m_WorldPoints;

						// Multi-container sets accumulate ROIs. Otherwise a set holding exactly
						// one ROI has it replaced, and a set with zero or several ROIs gets the
						// new one appended.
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
					}
				}
	
				// Collapsing the rectangle to the single point (-1,-1) makes the next paint draw
				// no visible outline.
				m_First = new PointF (-1.0f, -1.0f);
				CreateRectPoints(m_First, m_First);
				//elise temporary rectangle
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();	

				// anzahl elemente im Annotation-Buffer ver?ndern
				GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set(
					((ulong)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Get() + 1));
				SubjectManager.Update();
			
				base.OnMouseUp (sender, e);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion
		public override  void OnDecoratorPaint(object sender, Graphics g)
		{
			// zeichne Rechteck, der Zeit
			base.OnDecoratorPaint(sender, g);
			g.DrawPolygon (new Pen (Color.Green,2.0f), m_RoiPoints);
		}
		
		/// <summary>
		/// Normalises any two corners, for example p1 (50,40) and p2 (10,100) give left 10, top 40,
		/// right 50, bottom 100, so the corners run (10,40),(50,40),(50,100),(10,100) clockwise.
		/// Without a world transformation it returns null and m_WorldPoints keeps its earlier
		/// values.
		/// </summary>
		protected PointF[] CreateRectPoints(PointF p1, PointF p2)
		{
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
		private bool GetTextInput() 
		{
			bool bresult = false;
			
			Forms.FormAnnDate dialog = new Forms.FormAnnDate();

			DateTime imageDateTime = GetImageDateTime();
			dialog.TextColour = SingleROI.DefaultAnnotationColour;

			dialog.DateTime = imageDateTime; 

			// Corners 0, 1 and 2 give origin, width and height, because CreateRectPoints always
			// orders them top-left, top-right, bottom-right.
			int left =  (int)m_RoiPoints[0].X;
			int top =	(int)m_RoiPoints[0].Y;
			int width =	(int)(m_RoiPoints[1].X - m_RoiPoints[0].X);
			int height = (int)(m_RoiPoints[2].Y - m_RoiPoints[0].Y);

			Rectangle rect = new Rectangle(left, top, width, height);
			// Converts the rectangle from client to screen coordinates, so the dialog opens at the
			// dragged area's top-left corner.
			Rectangle _rect = m_AssociatedControl.RectangleToScreen(rect);

			dialog.Location = new Point(_rect.Left, _rect.Top);

			if ( dialog.ShowDialog() == DialogResult.OK)
			{
				bool DateMode = dialog.DateMode;
				if (DateMode == true) {
					// DateMode chooses the timestamp ROI type and, further down, whether the
					// dialog's DateTime is stored on the ROI.
					m_NewROI = new AnnotationROI(EROIType.eAnnotationTimeStamp, EROIAction.eUndefined,
						m_RoiSet.ROITransformType);
				}
				else
				{
					m_NewROI = new AnnotationROI(EROIType.eAnnotation, EROIAction.eUndefined,
						m_RoiSet.ROITransformType);
				}

				// create new annotation ROI and make it persistent
				string text = dialog.DateTimeString;
				m_NewROI.AnnText = text;
				m_NewROI.AnnTextColour = dialog.TextColour;
				m_NewROI.AnnFont = dialog.TextFont;
				width = dialog.TextWidth;
				height = dialog.TextHeight;
				if (DateMode == true) {
					m_NewROI.AnnDateTime = dialog.DateTime;
				}
				// Re-anchors the rectangle at the press point with the text's size. For example,
				// m_First (100,50) with width 80 and height 20 gives corners from (100,50) to
				// (180,70).
				CreateRectPoints (m_First, new PointF(m_First.X + width, m_First.Y + height ));
				bresult = true;
			}
			return bresult;
		}

		private DateTime GetImageDateTime()
		/* Returns the time of the displayed image or if this is misisg, or the current time
		 */
		{
			DateTime dt = System.DateTime.Now;

			DMObject dmObject =  null;
			// The image comes from the experiment tree's selection, not from the viewer; an ID of
			// zero or below skips the lookup and keeps DateTime.Now.
			int elementID = (int)ExpTreeSubjectNode.Instance.SelectedElementID.Get();
			if ((elementID > 0))
			{
				try
				{
					dmObject = DataManager.Instance.Factory.GetElement(elementID);
				}
				catch (DMException ex)
				{
					// A failed lookup is only traced, and the method falls back to the current
					// time.
					DebugTracer tracer = new DebugTracer();
					tracer.Write(ex);
					tracer.Trace();
				}
			}

			if ( dmObject != null && (dmObject is DMImage))
			{
				DMImage image = (DMImage)dmObject;
				System.Collections.ArrayList ts = image.GetTimeStampList(0, new System.Collections.Hashtable(),  EDimIdentifier.eInvalid);

				if (ts.Count > 0) 
				{
					// Only the first timestamp of the list for index 0 is used.
					dt = (DateTime)ts[0];
				}
			}
			return dt;
		}
	}
}
