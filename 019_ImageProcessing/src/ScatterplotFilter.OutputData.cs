using System;
using TaldeVel;

namespace ImageProcessing
{
	public partial class ScatterplotFilter
	{
		/// <summary>
		/// Builds the scatterplot of Channel0 against Channel1 over every frame of the input: the
		/// matrix marks each intensity pair that passes the thresholds, and the 256×256 output
		/// image shows those pairs. With a run table only the pixels of its runs count (an ROI);
		/// otherwise with a scatterplot table the matrix keeps only the pairs inside that mask.
		/// </summary>
		public override void GenerateOutputData()
		{
			FrameFilter inputFrames;
			long frameCount;

			m_Matrix = new byte[256, 256];
			if (m_pInputImage == null)
			{
				return;
			}
			if (m_pOutputImage == null)
			{
				m_pOutputImage = CreateOutputImage(GetType().ToString());
			}
			else
			{
				ClearFrame(m_pOutputImage);
			}

			inputFrames = new FrameFilter();
			inputFrames.InputImage = m_pInputImage;
			frameCount = inputFrames.GetFrameCount();
			for (long f = 0; f < frameCount; f++)
			{
				PerformAdditionalCancelTest();
				if (StopExecution)
				{
					break;
				}
				IImage pInputFrame = inputFrames.GetFrame(f);
				if (m_Parameters.RunTable.Length > 0)
				{
					ProcessFrame(pInputFrame, m_pOutputImage, m_Parameters.RunTable);
				}
				else if (m_Parameters.ScatTable.Length > 0)
				{
					ProcessScatFrame(pInputFrame, m_pOutputImage, m_Parameters.ScatTable);
				}
				else
				{
					ProcessFrame(pInputFrame, m_pOutputImage);
				}
				ProgressInterface.SetProgress((double)(f + 1) / frameCount);
			}
			ProgressInterface.FinalizeProgress();
		}

		protected override DMImageDescription CreateOutputImageDescription()
		{
			if (m_pInputImage == null)
			{
				return null;
			}
			return CreateOutputImageDesc(m_pInputImage.GetImageDescription());
		}
	}
}
