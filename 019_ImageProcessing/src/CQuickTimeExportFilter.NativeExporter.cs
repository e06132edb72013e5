using System;

namespace ImageProcessing
{
	/// <summary>
	/// The half of the movie export that opens and closes the native QuickTime writer.
	/// </summary>
	public partial class CQuickTimeExportFilter
	{
		public unsafe CQuickTimeExportFilter(string fileName, double frameRate, bool useCompression)
		{
			m_pQTExporter = QuickTimeExporter.Create(fileName, frameRate, useCompression);
		}

		public static bool IsQuickTimeAvailable()
		{
			return QuickTimeExporter.IsAvailable();
		}

		private unsafe void ReleaseExporter()
		{
			QuickTimeExporter.Destroy(m_pQTExporter);
			m_pQTExporter = null;
		}
	}
}
