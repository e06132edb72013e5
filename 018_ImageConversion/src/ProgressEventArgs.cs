using System;

namespace ImageConversion
{
	/// <summary>
	/// Progress of a long calculation (ContourPlotFilter): the fraction done, from 0 to 1.
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		private double m_Progress;

		public ProgressEventArgs(double progress)
		{
			m_Progress = progress;
		}

		/// <summary>
		/// The fraction done, from 0 to 1
		/// </summary>
		public double Progress
		{
			get { return m_Progress; }
		}
	}
}
