using System.Runtime.InteropServices;

/// <summary>
/// The helpers of the mixed-mode half that Filter calls on its native filter object
/// (UnmanagedImageProcessing.CUnmanagedFilter) and the movie export on its native writer. The
/// rest of that half (Module1.cs) is native runtime glue and stays out of the build.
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

	internal static unsafe int InitGraphicsWorld(ImageProcessing.CQuickTimeExportFilterImpl* pExporter, HBITMAP__* hBitmap)
	{
		return ImageProcessing.QuickTimeExporter.InitGraphicsWorld(pExporter, hBitmap);
	}

	internal static unsafe void AppendFrame(ImageProcessing.CQuickTimeExportFilterImpl* pExporter, HBITMAP__* hBitmap)
	{
		ImageProcessing.QuickTimeExporter.AppendFrame(pExporter, hBitmap);
	}

	internal static unsafe double GetProgress(UnmanagedImageProcessing.CUnmanagedFilter* pFilter)
	{
		return pFilter->m_Progress;
	}
}
