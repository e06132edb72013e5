using System.Runtime.InteropServices;

/// <summary>
/// The helpers of the mixed-mode half that Filter calls on its native filter object
/// (UnmanagedImageProcessing.CUnmanagedFilter). The rest of that half (Module1.cs) is native
/// runtime glue and stays out of the build.
/// </summary>
internal class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetStopExecution(UnmanagedImageProcessing.CUnmanagedFilter* pFilter)
	{
		return pFilter->m_bStopExecution != 0;
	}

	internal static unsafe void SetStopExecution(UnmanagedImageProcessing.CUnmanagedFilter* pFilter, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		pFilter->m_bStopExecution = (byte)(value ? 1 : 0);
	}

	internal static unsafe double GetProgress(UnmanagedImageProcessing.CUnmanagedFilter* pFilter)
	{
		return pFilter->m_Progress;
	}
}
