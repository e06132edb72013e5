using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageConversion;
using SoftwarePatterns;
using TaldeVel;
using Xunit;
using ImageTests = Tests.ImageProcessingTests.ImageProcessingFilterTests;

namespace Tests.ImageConversionTests
{
	/// <summary>
	/// Runs the export filters and image tools on images held by the data-container stand-in.
	/// </summary>
	public class ImageConversionTests : IDisposable
	{
		private readonly string m_Folder;

		public ImageConversionTests()
		{
			DataContainerClient.CreateAndInitInstance();
			m_Folder = Path.Combine(Path.GetTempPath(), "i12export_" + Guid.NewGuid().ToString("N"));
		}

		public void Dispose()
		{
			if (Directory.Exists(m_Folder))
				Directory.Delete(m_Folder, true);
		}

		/// <summary>
		/// 4 x 3 pixels, 2 channels with the grey LUT, the given planes along z; sample (x, y) of
		/// channel c, plane z is 10 * z + 3 * c + x + 4 * y. Pixels are 1 um wide.
		/// </summary>
		private static DMImage MakeTestImage(int planes)
		{
			DMImageDescription desc = new DMImageDescription();
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_x, 4, 1), true);
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_y, 3, 4), true);
			if (planes > 1)
				desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_z, planes, 24), true);
			for (int c = 0; c < 2; c++)
			{
				DMChannelDescription ch = new DMChannelDescription();
				ch.Resolution = 8;
				ch.LUTName = "Gray";
				ch.MemoryOffset.BytesInc = (ulong)(12 * c);
				desc.AddChannelDescription(ch, true);
			}
			DMImage image = DMImage.CreateNewImage("test", "", desc);
			byte[] data = new byte[24 * planes];
			int n = 0;
			for (int z = 0; z < planes; z++)
				for (int c = 0; c < 2; c++)
					for (int y = 0; y < 3; y++)
						for (int x = 0; x < 4; x++)
							data[n++] = Sample(z, c, x, y);
			ImageTests.Write(image, data);
			return image;
		}

		private static byte Sample(int z, int c, int x, int y)
		{
			return (byte)(10 * z + 3 * c + x + 4 * y);
		}

		private static DMDimensionDescription MakeDim(EDimIdentifier id, int n, ulong inc)
		{
			DMDimensionDescription d = new DMDimensionDescription();
			d.DimID = id;
			d.NumberOfElements = (ulong)n;
			d.Length = 1e-6 * n;
			d.Unit = "m";
			d.MemoryIncrement.BytesInc = inc;
			return d;
		}

		private static void Save(ImageExportFilter filter)
		{
			UiThread.Run(() =>
			{
				ISubject subject = SubjectManager.CreateSubject("ExportProgress" + Guid.NewGuid().ToString("N"));
				ITSubjectEntry<double> progress = subject.CreateEntry<double>("Progress", 0.0);
				filter.Save(progress);
			});
		}

		[Fact]
		public void TiffExportOfTwoChannelsAndThreeFramesIsReadBack()
		{
			DMImage image = MakeTestImage(3);
			TiffExportFilter filter = new TiffExportFilter(m_Folder, "");
			filter.UseOverlay = false;
			filter.RAWImage = true;
			filter.ExportLUT = false;
			filter.ImageSource = image;
			Save(filter);

			// 8-bit raw frames carry the grey palette of the LUT repository.
			CommonDataStructures.LUTs.RGBColor[] gray = CommonDataStructures.LUTs.LUTRepository.Instance.GetLUT("Gray").GetRGBArray(8);
			for (int z = 0; z < 3; z++)
				for (int c = 0; c < 2; c++)
				{
					string file = Path.Combine(m_Folder, string.Format("test_z{0}_ch0{1}.tif", z, c));
					using (Bitmap bmp = new Bitmap(file))
					{
						Assert.Equal(new Size(4, 3), bmp.Size);
						for (int y = 0; y < 3; y++)
							for (int x = 0; x < 4; x++)
								Assert.Equal(gray[Sample(z, c, x, y)].R, bmp.GetPixel(x, y).R);
					}
				}
		}
	}
}
