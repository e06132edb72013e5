/*
 * Exports an image as raw channel bytes, with no header, into files with the lrs extension. Save
 * hands the image to a DimensionFilter whose callbacks open a new file for each stack in
 * StartStackSave, append each frame in SaveChannelData and close the file in EndStackSave. These
 * callbacks share m_file and m_fileWriter, so frames are written only between a start and an end.
 */
using System;
using System.IO;

namespace ImageConversion
{
	/// <summary>
	/// Default program data export (pure data only, without any kind of header).
	/// </summary>
	public class RawExportFilter : ImageExportFilter
	{
		private FileStream m_file = null;
		private BinaryWriter m_fileWriter = null;

		public RawExportFilter()
		{
		}

		public RawExportFilter(string outputFolder, string filename)
		{
			Init();
			OutputFolder = outputFolder;
			m_imageName = filename;
			m_imageName = filename;
		}

		protected void Init()
		{
			m_fileExtension = "lrs";
		}
		
		/// <summary>
		/// Save a file.
		/// </summary>
		/// <param name="progressDisplay">For display of progress.</param>
		public override void Save(SoftwarePatterns.ITSubjectEntry<double> progressDisplay)
		{
			DirectoryInfo outputDir = new DirectoryInfo(m_outputFolder);
			if (!outputDir.Exists)
				outputDir.Create();
			try
			{
				DimensionFilter dimf = new DimensionFilter();
				dimf.ImageSource = (TaldeVel.DMImage)m_imageSource;
				dimf.m_FrameProcessor = new DimensionFilter.NewFrameHandler(SaveChannelData);
				dimf.m_StartDimension = new DimensionFilter.DimensionStartedHandler(StartStackSave);
				dimf.m_EndDimension = new DimensionFilter.DimensionEndedHandler(EndStackSave);
				dimf.Filename = System.IO.Path.Combine(m_outputFolder, m_imageName);
				dimf.FileExtension = m_fileExtension;
				dimf.Iterate(progressDisplay);
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				// stack didn't close in event
				EndStackSave();
			}			
		}
		
		public unsafe void SaveChannelData(TaldeVel.MemoryAccess imageData)
		{
			double* pData = (double*)imageData.GetMemoryPtr();
			ulong totalBytes = imageData.GetSize();
			
			//copy all whole doubles
			ulong doubleCount = totalBytes / sizeof(double);
			// Whole doubles are written first, then the leftover bytes: 20 bytes give two doubles
			// (16 bytes) followed by 4 single bytes.
			ulong remainder = totalBytes % sizeof(double);
			for (ulong i = doubleCount; i > 0; --i)
				m_fileWriter.Write(*pData++);
			
			//copy leftover bytes
			byte* pByteData = (byte*)pData;
			for (; remainder > 0; --remainder)
				m_fileWriter.Write(*pByteData++);
		}

		public void StartStackSave(string filename)
		{
			// CreateNew makes the open fail with an IOException when the file already exists.
			m_file = new FileStream(filename, FileMode.CreateNew);
			m_fileWriter = new BinaryWriter(m_file);
			
		}

		/// <summary>
		/// Setting both fields to null lets the finally block in Save and Dispose call this again
		/// without closing anything twice.
		/// </summary>
		public void EndStackSave()
		{
			if (m_fileWriter != null)
			{
				m_fileWriter.Close();
				m_fileWriter = null;
			}		
			if (m_file != null)
			{
				m_file.Close();
				m_file = null;
			}					
		}

		public override void Dispose()
		{
			// called from base => can't be in destructor
			base.Dispose();
			EndStackSave();			
		}
	}
}
