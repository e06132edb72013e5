// Stand-in for the native filter object of the imaging wrapper (UnmanagedImageProcessing::CUnmanagedFilter)
// that 019 ImageProcessing's Filter points at: it holds the stop request and the progress that the
// native filters share with their managed half. No native filter exists here, so the managed
// filters keep their pointer null unless a caller gives them one of these.
using System.Runtime.InteropServices;

namespace UnmanagedImageProcessing
{
	[StructLayout(LayoutKind.Sequential)]
	public struct CUnmanagedFilter
	{
		/// <summary>
		/// Non-zero once a stop was requested.
		/// </summary>
		public byte m_bStopExecution;
		/// <summary>
		/// Progress of the running native filter, 0 to 1.
		/// </summary>
		public double m_Progress;
	}
}

namespace LCSImagingWrapper
{
	/// <summary>
	/// Stand-in for the native acceptor-photobleaching calculator: a native filter (its first
	/// member, so Filter reaches the stop flag) that holds the calculation's settings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CFRET_AB_CalcWrapper
	{
		public UnmanagedImageProcessing.CUnmanagedFilter m_Filter;
		public double m_Threshold;
		public byte m_bFilter;
		public int m_FilterMaskSize;

		public void SetParameters(double Threshold, bool bFilter, int FilterMaskSize)
		{
			m_Threshold = Threshold;
			m_bFilter = (byte)(bFilter ? 1 : 0);
			m_FilterMaskSize = FilterMaskSize;
		}
	}
}
