using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using SoftwarePatterns;
using TaldeVel;
using ImageConversion.GraphicsObjects;

namespace Viewer.Decorator
{
	/// <summary>
	/// Edit tool of the ROI decorator: a left click selects the ROI under the mouse (with Ctrl it
	/// is added to or taken from the selection), a click beside every ROI clears the selection,
	/// and dragging moves the selected ROIs.
	/// </summary>
	public class DecoratorROITransformation : BDecorator
	{
		private GUISubject.SubjectNodes.ViewerSubjectNode m_ViewerSubject;
		private ArrayList m_GraphicsObjectList;
		private bool m_bDragging;
		private PointF m_LastMousePos;

		public DecoratorROITransformation(GUISubject.SubjectNodes.ViewerSubjectNode viewerSubject, Control associatedControl, ArrayList graphicsObjectList)
			: base(associatedControl)
		{
			m_ViewerSubject = viewerSubject;
			m_GraphicsObjectList = graphicsObjectList;
		}

		/// <summary>
		/// The graphics objects of the ROIs that can be edited.
		/// </summary>
		public ArrayList GraphicsObjectList
		{
			get { return m_GraphicsObjectList; }
			set { m_GraphicsObjectList = value; }
		}

		/// <summary>
		/// The graphics objects whose ROI is selected.
		/// </summary>
		public ArrayList SelectedItems
		{
			get
			{
				ArrayList selectedItems = new ArrayList();
				foreach (GraphicsObjectBase obj in m_GraphicsObjectList)
				{
					if (obj.ROI.Selected)
						selectedItems.Add(obj);
				}
				return selectedItems;
			}
		}

		public override void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			PointF mousePos = new PointF(e.X, e.Y);
			GraphicsObjectBase hit = null;
			// the last object drawn lies on top
			for (int i = m_GraphicsObjectList.Count - 1; i >= 0 && hit == null; i--)
			{
				hit = ((GraphicsObjectBase)m_GraphicsObjectList[i]).HitTest(mousePos);
			}

			bool addToSelection = (Control.ModifierKeys & Keys.Control) != 0;
			if (hit == null)
			{
				if (!addToSelection)
					SetSelection(null, false);
			}
			else if (addToSelection)
			{
				Select(hit, !hit.ROI.Selected);
			}
			else if (!hit.ROI.Selected)
			{
				SetSelection(hit, true);
			}

			m_bDragging = (hit != null && hit.ROI.Selected);
			m_LastMousePos = mousePos;
			m_AssociatedControl.Invalidate();
		}

		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (!m_bDragging || e.Button != MouseButtons.Left)
				return;

			PointF mousePos = new PointF(e.X, e.Y);
			foreach (GraphicsObjectBase obj in SelectedItems)
			{
				if (obj.Transformation == null)
					continue;
				PointF from = obj.Transformation.TransScreenToWorld(m_LastMousePos);
				PointF to = obj.Transformation.TransScreenToWorld(mousePos);
				ROITransformation t = obj.ROI.Transformation;
				t.Translation = new PointF(t.Translation.X + to.X - from.X, t.Translation.Y + to.Y - from.Y);
				obj.ROI.Transformation = t;
			}
			m_LastMousePos = mousePos;
			m_AssociatedControl.Invalidate();
		}

		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			m_bDragging = false;
			SubjectManager.Update();
		}

		/// <summary>
		/// Selects only the given object; null clears the selection.
		/// </summary>
		private void SetSelection(GraphicsObjectBase selected, bool bSelect)
		{
			foreach (GraphicsObjectBase obj in m_GraphicsObjectList)
			{
				Select(obj, obj == selected && bSelect);
			}
		}

		private void Select(GraphicsObjectBase obj, bool bSelect)
		{
			obj.Selected = bSelect;
			obj.ROI.Selected = bSelect;
		}
	}
}
