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
