using System;
using System.Collections;
using TaldeVel;

namespace CommonDataStructures.ROIs
{
	/// <summary>
	/// Collection of ROIS
	/// </summary>
	public class CompositeROI : ROI, IEnumerable
	{
		private ArrayList m_ROIList = new ArrayList();

		private ROI this[int index]
		{
			get { return (ROI)m_ROIList[index]; }
		}

		private int Count
		{
			get { return m_ROIList.Count; }
		}

		public CompositeROI(ArrayList SelectedROIs)
		{
			ROITransformation tInnerTrans = new ROITransformation();
			tInnerTrans.Reset();
			// Bounds are taken under the identity before the children are re-parented, so they are
			// in the outer coordinate space.
			m_InitialBounds = GetBounds(SelectedROIs, tInnerTrans);
			// The composite is placed at the centre of its children; child translations are then
			// made relative to it.
			m_Transformation.Translation = m_InitialBounds.Center;

			// check if the roi needs to be inverted in the view.
			foreach (ROI roi in SelectedROIs)
			{
				roi.Inverted = false;
				ArrayList otherArray =(ArrayList)SelectedROIs.Clone();
				otherArray.Remove(roi);
				foreach (ROI oroi in otherArray)
				{
					// A child whose box lies inside another child's box is marked inverted, for
					// example a hole drawn inside an outline.
					if (oroi.TransformedBounds.BoundingRect.Contains(roi.TransformedBounds.BoundingRect))
						roi.Inverted = true;
				}
			}

			// Move the coordinates of the ROI to be in the coordinates system of the CompositeROI
			foreach (ROI roi in SelectedROIs)
			{
				// Translations are shifted by the composite centre; example: a child at (10,10) in
				// a composite centred on (6,8) becomes (4,2).
				ROITransformation newTransformation = roi.Transformation;
				newTransformation.Translation.X = roi.Transformation.Translation.X - Transformation.Translation.X;
				newTransformation.Translation.Y = roi.Transformation.Translation.Y - Transformation.Translation.Y;
				roi.Transformation = newTransformation;
				SetChild(roi, true);
				m_ROIList.Add(roi);
			}

			// The initial bounds move into the composite's own coordinates, centred on zero.
			m_InitialBounds.XBounds.Min -= m_Transformation.Translation.X;
			m_InitialBounds.XBounds.Max -= m_Transformation.Translation.X;
			m_InitialBounds.YBounds.Min -= m_Transformation.Translation.Y;
			m_InitialBounds.YBounds.Max -= m_Transformation.Translation.Y;

			m_eRoiType = EROIType.ROI_WINDOW | EROIType.ROI_LEVEL | EROIType.ROI_CONTRAST;
		}

		public ArrayList Destroy()
		{
			// since the roi's are removed from the compositeROI 
			// they have to be added again in the workspace roi list
			ArrayList roiList = (ArrayList)this.m_ROIList.Clone();
		
			// set the children back into the orriginal coordinate space
			foreach (ROI roi in roiList)
			{
				// Folding the composite transform back into each child keeps its on-screen
				// position after detaching.
				roi.Transformation = roi.Transformation.GetResultantTransformation(this.Transformation);
				SetChild(roi, false);
				roi.Inverted = false;
				roi.Name = "ROI";
			}
			m_ROIList.Clear();
			return roiList;
		}

		public override ROIBounds GetBounds(ROITransformation OuterTrans)
		{
			return GetBounds(m_ROIList, OuterTrans);
		}

		protected ROIBounds GetBounds(ArrayList ROIs, ROITransformation OuterTrans)
		{
			ROITransformation tInnerTransform = this.Transformation.GetResultantTransformation(OuterTrans);
			ROIBounds tBoundingRect = new ROIBounds();
			// loop through with enumerator
			ROIBounds tTemp;
			bool firstTime = true;
			foreach (ROI r in ROIs)
			{
				tTemp = r.GetBounds(tInnerTransform);
				// The first child's bounds seed the result; an empty list returns default bounds.
				if(firstTime) // don't verify bounds yet until we have actual bounds
				{
					tBoundingRect = tTemp;
					firstTime = false;
				}
				else
				{
					tBoundingRect.CheckBounds(tTemp);
				}
			}
			return tBoundingRect;
		}


		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_ROIList.GetEnumerator();
		}

		protected override void RemoveChild(ROI ChildRoi)
		{
			try
			{
				m_ROIList.Remove(ChildRoi);
			}
			catch { }
		}

		public override object Clone()
		{
			ArrayList clonedRois = new ArrayList();
			foreach (ROI roi in m_ROIList)
			{
				clonedRois.Add(roi.Clone());
			}
			// The constructor recomputes the centre and re-parents the clones; the transform is
			// then copied over it.
			CompositeROI clonedCompRoi = new CompositeROI(clonedRois);
			clonedCompRoi.ROIColor = this.ROIColor;
			clonedCompRoi.Transformation = this.Transformation;
			return clonedCompRoi;
		}

		protected override void Dispose(bool disposing)
		{
			// Children are detached before disposal so their own Dispose does not try to remove
			// them from the list being enumerated.
			foreach (ROI r in m_ROIList)
			{
				SetChild(r, false);
				r.Dispose();
			}
			m_ROIList.Clear();
			base.Dispose(disposing);
		}
	}
}
