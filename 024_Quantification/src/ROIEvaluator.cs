using System;
using TaldeVel;
using CommonDataStructures.ROIs;

namespace Quantification
{
	/// <summary>
	/// Evaluates the intensities of one channel inside an ROI of the frame; without an ROI the
	/// whole frame counts.
	/// </summary>
	public class ROIEvaluator : ImageEvaluator
	{
		private ROIPixelizer m_Pixelizer = new ROIPixelizer();

		public ROIEvaluator()
		{
		}

		public ROI ROI
		{
			get { return m_Pixelizer.ROI; }
			set { m_Pixelizer.ROI = value; }
		}

		public DMImage ShadingMatrix
		{
			get { return m_ShadingMatrix; }
			set { m_ShadingMatrix = value; }
		}

		protected override void OnInputImageChanged()
		{
			m_Pixelizer.InputImage = m_InputImage;
		}

		protected override PixelRun[] GetRunTable()
		{
			if (m_Pixelizer.ROI == null)
			{
				return base.GetRunTable();
			}
			return m_Pixelizer.RunTable;
		}
	}
}
