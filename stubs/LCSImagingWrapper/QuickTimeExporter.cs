// Stand-in for the QuickTime movie writer of the imaging wrapper (ImageProcessing::CQuickTimeExportFilterImpl,
// built on Apple QuickTime) that 019 ImageProcessing.CQuickTimeExportFilter drives. QuickTime cannot
// be had on this machine: IsAvailable says so, and creating a movie throws, so the export reports
// that QuickTime is missing.
using System;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
	[StructLayout(LayoutKind.Sequential)]
	public struct CQuickTimeExportFilterImpl
	{
		public int m_Frames;
	}

	public static unsafe class QuickTimeExporter
	{
		public static bool IsAvailable()
		{
			return false;
		}

		public static CQuickTimeExportFilterImpl* Create(string fileName, double frameRate, bool useCompression)
		{
			throw new NotSupportedException("QuickTime is not installed.");
		}

		public static void Destroy(CQuickTimeExportFilterImpl* exporter)
		{
			if (exporter != null)
				Marshal.FreeHGlobal((IntPtr)exporter);
		}

		public static int InitGraphicsWorld(CQuickTimeExportFilterImpl* exporter, HBITMAP__* bitmap)
		{
			throw new NotSupportedException("QuickTime is not installed.");
		}

		public static void AppendFrame(CQuickTimeExportFilterImpl* exporter, HBITMAP__* bitmap)
		{
			throw new NotSupportedException("QuickTime is not installed.");
		}
	}
}

/// <summary>
/// The native bitmap handle type of the movie writer.
/// </summary>
public struct HBITMAP__
{
	public int unused;
}
