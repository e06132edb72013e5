/*
 * Runs the image export filters, crop, resize, scaling, marker and ROI drawing, and a Delaunay
 * triangulation on small synthetic images whose every sample is known. The results are read back
 * from disk or memory and compared value by value. Most images come from MakeTestImage, whose
 * planar layout and Sample formula let each assertion compute the value it expects. Filters and
 * tools run inside UiThread.Run, and exports get a fresh progress entry. Each test instance
 * creates the data-container client and a unique output folder name, and Dispose removes that
 * folder if it was created.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using CommonlLifeToolStuctures;
using ImageConversion;
using ImageConversion.GraphicsObjects;
using ImageConversion.Markers;
using ImageProcessing;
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
		/// <summary>
		/// Unique for each test instance, since xUnit builds a new instance for every test; filters
		/// or tests create the folder, and Dispose removes it.
		/// </summary>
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
			// Layout: x step 1, y step 4, z step 24 and channel offset 12 * c. The byte of (x, y,
			// c, z) is therefore at 24 * z + 12 * c + 4 * y + x.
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
			// The loop order z, c, y, x fills the bytes in exactly that order. For example, z 1, c
			// 1, x 2, y 1 lands at byte 42 and holds 10 + 3 + 2 + 4 = 19.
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
			// The largest value for three planes is 10 * 2 + 3 + 3 + 8 = 34, so the byte cast does
			// not wrap.
			return (byte)(10 * z + 3 * c + x + 4 * y);
		}

		private static DMDimensionDescription MakeDim(EDimIdentifier id, int n, ulong inc)
		{
			DMDimensionDescription d = new DMDimensionDescription();
			d.DimID = id;
			d.NumberOfElements = (ulong)n;
			// Always 1 um per element, whatever the count.
			d.Length = 1e-6 * n;
			d.Unit = "m";
			d.MemoryIncrement.BytesInc = inc;
			return d;
		}

		private static void Save(ImageExportFilter filter)
		{
			UiThread.Run(() =>
			{
				// A new subject name on every call, so no two saves share a subject.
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
			// Raw 8-bit frames without overlay or LUT export: one file per plane and channel.
			filter.RAWImage = true;
			filter.ExportLUT = false;
			filter.ImageSource = image;
			Save(filter);

			// 8-bit raw frames carry the grey palette of the LUT repository.
			CommonDataStructures.LUTs.RGBColor[] gray = CommonDataStructures.LUTs.LUTRepository.Instance.GetLUT("Gray").GetRGBArray(8);
			for (int z = 0; z < 3; z++)
				for (int c = 0; c < 2; c++)
				{
					// Files are named test_z{plane}_ch0{channel}.tif.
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

		private static DMImage MakeSingleFrame()
		{
			return MakeTestImage(1);
		}

		[Fact]
		public void JpegExportOfOneFrameIsReadBack()
		{
			JpegExportFilter filter = new JpegExportFilter(m_Folder, "", 100);
			filter.UseOverlay = false;
			filter.ImageSource = MakeSingleFrame();
			Save(filter);

			// Channel 1 of the single plane, with values from 3 at (0, 0) to 14 at (3, 2).
			string[] files = Directory.GetFiles(m_Folder, "*_ch01.jpg");
			Assert.Single(files);
			using (Bitmap bmp = new Bitmap(files[0]))
			{
				Assert.Equal(new Size(4, 3), bmp.Size);
				Assert.Equal(ImageFormat.Jpeg, bmp.RawFormat);
				// Lossy: the darkest and the brightest corner keep their order.
				Assert.True(bmp.GetPixel(0, 0).G < bmp.GetPixel(3, 2).G);
			}
		}

		[Fact]
		public void DicomExportOfATwelveBitImageDeclaresItsTransferSyntaxAndTwoBytesPerPixel()
		{
			// One 12-bit channel stored in two bytes per sample (x step 2, y step 8), so 4 x 3
			// pixels take 24 bytes of pixel data.
			DMImageDescription desc = new DMImageDescription();
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_x, 4, 2), true);
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_y, 3, 8), true);
			DMChannelDescription ch = new DMChannelDescription();
			ch.Resolution = 12;
			ch.LUTName = "Gray";
			desc.AddChannelDescription(ch, true);
			DICOMExportFilter filter = new DICOMExportFilter(m_Folder, "");
			filter.UseOverlay = false;
			// No samples are written; only the header and the size of the pixel data are checked.
			filter.ImageSource = DMImage.CreateNewImage("test", "", desc);
			Save(filter);

			byte[] bytes = File.ReadAllBytes(Directory.GetFiles(m_Folder, "*_ch00.dcm")[0]);
			// Bits Allocated (0028,0100) and the length of the pixel data (7FE0,0010) that ends the file.
			Assert.Equal(16, BitConverter.ToUInt16(bytes, 117));
			Assert.Equal(24, BitConverter.ToInt32(bytes, 135));
			// The pixel data runs from byte 139 to the end: its 4-byte length ends at 139, and 24
			// bytes follow.
			Assert.Equal(139 + 24, bytes.Length);
			// Group length (0002,0000), then the transfer syntax UID (0002,0010) with its length.
			Assert.Equal(26, BitConverter.ToInt32(bytes, 8));
			Assert.Equal(18, BitConverter.ToInt32(bytes, 16));
			// 17 characters plus the NUL that pads the UID to the even length 18.
			Assert.Equal("1.2.840.10008.1.2\0", System.Text.Encoding.ASCII.GetString(bytes, 20, 18));
		}

		[Fact]
		public void DicomOverlayExportOfAnOddWidthImageWritesEachRowsPixels()
		{
			// 5 x 3 pixels, 8 bits: bitmap rows of 15 bytes are padded to 16.
			DMImageDescription desc = new DMImageDescription();
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_x, 5, 1), true);
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_y, 3, 5), true);
			DMChannelDescription ch = new DMChannelDescription();
			ch.Resolution = 8;
			ch.LUTName = "Gray";
			desc.AddChannelDescription(ch, true);
			DMImage image = DMImage.CreateNewImage("test", "", desc);
			byte[] data = new byte[15];
			for (int i = 0; i < 15; i++)
				data[i] = (byte)(10 * i);
			ImageTests.Write(image, data);
			DICOMExportFilter filter = new DICOMExportFilter(m_Folder, "");
			// With the overlay, the output is RGB at three bytes per pixel.
			filter.UseOverlay = true;
			filter.ImageSource = image;
			Save(filter);

			byte[] bytes = File.ReadAllBytes(Directory.GetFiles(m_Folder, "*.dcm")[0]);
			// Group length (0028,0000): its elements with "RGB " and a 1-digit frame count.
			Assert.Equal(61, BitConverter.ToInt32(bytes, 46));
			// The pixel data (7FE0,0010) ends the file, 3 bytes R, G, B per pixel.
			int start = bytes.Length - 45;
			Assert.Equal(45, BitConverter.ToInt32(bytes, start - 4));
			CommonDataStructures.LUTs.RGBColor[] gray = CommonDataStructures.LUTs.LUTRepository.Instance.GetLUT("Gray").GetRGBArray(8);
			// Contiguous 3-byte steps. Pixel 5, the first of row 1, must sit at start + 15; a
			// padding byte left in the data would move it to start + 16.
			for (int i = 0; i < 15; i++)
			{
				Assert.Equal(gray[data[i]].R, bytes[start + 3 * i]);
				Assert.Equal(gray[data[i]].G, bytes[start + 3 * i + 1]);
				Assert.Equal(gray[data[i]].B, bytes[start + 3 * i + 2]);
			}
		}

		[Fact]
		public void RawExportWritesTheChannelBytes()
		{
			RawExportFilter filter = new RawExportFilter(m_Folder, "raw");
			filter.ImageSource = MakeSingleFrame();
			Directory.CreateDirectory(m_Folder);
			// This filter gets no progress entry.
			UiThread.Run(() => filter.Save(null));
			filter.Dispose();

			for (int c = 0; c < 2; c++)
			{
				// One raw file per channel: 12 bytes, the 4 x 3 one-byte samples row by row.
				byte[] bytes = File.ReadAllBytes(Path.Combine(m_Folder, string.Format("raw_ch0{0}.lrs", c)));
				Assert.Equal(12, bytes.Length);
				for (int y = 0; y < 3; y++)
					for (int x = 0; x < 4; x++)
						Assert.Equal(Sample(0, c, x, y), bytes[x + 4 * y]);
			}
		}

		[Fact]
		public void AsciiExportWritesThePixelValues()
		{
			ASCIIExportFilter filter = new ASCIIExportFilter(m_Folder, "");
			filter.ImageSource = MakeSingleFrame();
			Save(filter);

			string[] files = Directory.GetFiles(m_Folder, "*_ch01.txt");
			Assert.Single(files);
			string[] lines = File.ReadAllLines(files[0]);
			// One line per image row.
			Assert.Equal(3, lines.Length);
			// Row 1 of channel 1 is 3 + 4 + x for x from 0 to 3, separated by tabs.
			Assert.Equal("7\t8\t9\t10", lines[1]);
			// No metadata XML is written beside the text file.
			Assert.Empty(Directory.GetFiles(m_Folder, "*.xml"));
		}

		[Fact]
		public void MicronBarIsDrawnAtTheRoundedLength()
		{
			ExportMarkerMicron micron = new ExportMarkerMicron();
			micron.MarkerEntryDockingLocation = MarkerEntryDockingLocations.BottomLeft;
			ExportMarkers markers = new ExportMarkers();
			markers.Add(micron);
			// 0.5 um pixels: 120 px would be 60 um, rounded down to 50 um, i.e. 100 px.
			markers.PixelSize = 0.5e-6;
			markers.ImageWidth = 300;

			using (Bitmap bmp = new Bitmap(300, 100))
			{
				using (Graphics g = Graphics.FromImage(bmp))
					g.Clear(Color.Black);
				markers.DrawToBitmap(bmp);
				// The bar is the bottom row of the 36 px high marker, 5 px above the image edge.
				int first = -1, last = -1;
				for (int x = 0; x < 300; x++)
				{
					if (bmp.GetPixel(x, 100 - 5 - 1).R > 128)
					{
						if (first < 0) first = x;
						last = x;
					}
				}
				// In the bottom-left position, the bar starts 5 px from the left edge.
				Assert.Equal(5, first);
				// The line ends may lose a pixel to rasterising.
				Assert.InRange(last - first + 1, 99, 100);
			}
		}

		[Fact]
		public void CropKeepsTheChosenRangeOfEachDimension()
		{
			DMImage image = MakeTestImage(3);
			CropTool crop = null;
			IImage output = null;
			UiThread.Run(() =>
			{
				crop = new CropTool(null);
				crop.InputImage = image;
				// Only channel 1 is kept.
				crop.ParamSet.UseChannel = new bool[] { false, true };
				// Start and stop are 1-based and inclusive here: 2 to 3 keeps two elements of each
				// of x, y and z, as the asserted sizes show.
				crop.ParamSet.StartDim = new ulong[] { 2, 2, 2 };
				crop.ParamSet.StopDim = new ulong[] { 3, 3, 3 };
				crop.ParamSet.EveryDim = new ulong[] { 1, 1, 1 };
				crop.ParamSet.UseEveryDim = new bool[] { false, false, false };
				crop.GenerateOutputData();
				output = crop.OutputImage;
			});
			DMImageDescription desc = output.GetImageDescription();
			Assert.Equal(2UL, desc.GetDimDescription(0).NumberOfElements);
			Assert.Equal(2UL, desc.GetDimDescription(1).NumberOfElements);
			Assert.Equal(2UL, desc.GetDimDescription(2).NumberOfElements);
			Assert.Equal(1, desc.NumberOfChannels);
			using (FrameFilter frames = new FrameFilter())
			{
				frames.InputImage = output;
				ImageReader reader = new ImageReader(frames.GetFrame(1));
				// Output (0, 0) of plane 1 is input (1, 1) of plane 2, channel 1.
				Assert.Equal((ulong)Sample(2, 1, 1, 1), reader.GetPixel(0, 0));
				reader.Dispose();
			}
		}

		[Fact]
		public void CropStoppedWhileRunningGivesNoOutputImage()
		{
			DMImage image = MakeTestImage(3);
			// Starts non-null, so the final null shows that OutputImage was read and empty.
			IImage output = image;
			UiThread.Run(() =>
			{
				CropTool crop = new CropTool(null);
				crop.InputImage = image;
				crop.ParamSet.UseChannel = new bool[] { true, true };
				crop.ParamSet.StartDim = new ulong[] { 1, 1, 1 };
				crop.ParamSet.StopDim = new ulong[] { 4, 3, 3 };
				crop.ParamSet.EveryDim = new ulong[] { 1, 1, 1 };
				crop.ParamSet.UseEveryDim = new bool[] { false, false, false };
				// The user stops the crop once the first frame is done.
				crop.ProgressInterface.Progress += (progress, message) =>
				{
					// Strictly between 0 and 1: the first frame has reported progress, but the
					// crop is not finished.
					if (progress > 0 && progress < 1)
						crop.StopExecution = true;
				};
				crop.GenerateOutputData();
				output = crop.OutputImage;
			});
			Assert.Null(output);
		}

		[Fact]
		public void CropOfA32BitImageFailsInsteadOfGivingAnImage()
		{
			DMImageDescription desc = new DMImageDescription();
			// One 32-bit channel, four bytes per sample.
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_x, 4, 4), true);
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_y, 3, 16), true);
			DMChannelDescription ch = new DMChannelDescription();
			ch.Resolution = 32;
			ch.LUTName = "Gray";
			desc.AddChannelDescription(ch, true);
			DMImage image = DMImage.CreateNewImage("test", "", desc);
			Exception error = null;
			IImage output = null;
			UiThread.Run(() =>
			{
				CropTool crop = new CropTool(null);
				crop.InputImage = image;
				crop.ParamSet.UseChannel = new bool[] { true };
				crop.ParamSet.StartDim = new ulong[] { 1, 1 };
				crop.ParamSet.StopDim = new ulong[] { 2, 2 };
				crop.ParamSet.EveryDim = new ulong[] { 1, 1 };
				crop.ParamSet.UseEveryDim = new bool[] { false, false };
				// Record.Exception catches the failure, so the output can still be read
				// afterwards.
				error = Record.Exception(() => crop.GenerateOutputData());
				output = crop.OutputImage;
			});
			Assert.NotNull(error);
			Assert.Null(output);
		}

		[Fact]
		public void ResizeGivesTheNewSize()
		{
			DMImage image = MakeTestImage(1);
			IImage output = null;
			UiThread.Run(() =>
			{
				ResizeTool resize = new ResizeTool(null);
				resize.InputImage = image;
				ResizeTool.ParameterSet param = new ResizeTool.ParameterSet();
				param.NewWidth = 8;
				param.NewHeight = 6;
				param.NewBitDepth = 8;
				// Doubles the width and height and keeps 8 bits.
				resize.ParamSet = param;
				resize.GenerateOutputData();
				output = resize.OutputImage;
			});
			DMImageDescription desc = output.GetImageDescription();
			Assert.Equal(8UL, desc.GetDimDescription(0).NumberOfElements);
			Assert.Equal(6UL, desc.GetDimDescription(1).NumberOfElements);
			Assert.Equal(2, desc.NumberOfChannels);
		}

		[Fact]
		public unsafe void ResizeOfAnRGBImageTo16BitsKeepsEachColour()
		{
			// 2 x 2 packed RGB, 8 bits: R, G, B at bytes 0, 1, 2 of each pixel.
			DMImageDescription desc = new DMImageDescription();
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_x, 2, 3), true);
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_y, 2, 6), true);
			EChannelTag[] tags = { EChannelTag.eChan_R, EChannelTag.eChan_G, EChannelTag.eChan_B };
			for (int c = 0; c < 3; c++)
			{
				DMChannelDescription ch = new DMChannelDescription();
				ch.Resolution = 8;
				ch.ChannelTag = tags[c];
				ch.MemoryOffset.BytesInc = (ulong)c;
				desc.AddChannelDescription(ch, true);
			}
			DMImage image = DMImage.CreateNewImage("rgb", "", desc);
			byte[] data = new byte[12];
			// Values 10 to 21; the byte of (x, y, c) is 6 * y + 3 * x + c.
			for (int i = 0; i < 12; i++)
				data[i] = (byte)(10 + i);
			ImageTests.Write(image, data);

			IImage output = null;
			UiThread.Run(() =>
			{
				ResizeTool resize = new ResizeTool(null);
				resize.InputImage = image;
				ResizeTool.ParameterSet param = new ResizeTool.ParameterSet();
				// The size is unchanged, so each output sample comes from one input sample and
				// only the depth differs.
				param.NewWidth = 2;
				param.NewHeight = 2;
				param.NewBitDepth = 16;
				resize.ParamSet = param;
				resize.GenerateOutputData();
				output = resize.OutputImage;
			});
			DMImageDescription outDesc = output.GetImageDescription();
			using (MemoryAccess mem = output.GetMemory(false))
			{
				byte* p = (byte*)mem.GetMemoryPtr();
				for (int y = 0; y < 2; y++)
					for (int x = 0; x < 2; x++)
						for (int c = 0; c < 3; c++)
						{
							Assert.Equal(16U, outDesc.GetChannelDescription(c).Resolution);
							// The address is built from the output's own description, so no layout
							// is assumed for it.
							ulong at = outDesc.GetChannelDescription(c).MemoryOffset.BytesInc
								+ (ulong)x * outDesc.GetDimDescription(0).MemoryIncrement.BytesInc
								+ (ulong)y * outDesc.GetDimDescription(1).MemoryIncrement.BytesInc;
							// The 8-bit value moves to the high byte. For example, y 1, x 1, c 2
							// reads data[11] = 21 and expects 21 << 8 = 5376.
							Assert.Equal((ushort)(data[6 * y + 3 * x + c] << 8), *(ushort*)(p + at));
						}
			}
		}

		[Fact]
		public void PolygonROIIsDrawnThroughTheConverter()
		{
			SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
			roi.Vertices = new PointF[] { new PointF(2, 2), new PointF(8, 2), new PointF(8, 8), new PointF(2, 8) };
			roi.ROIColor = Color.Red;
			GraphicsObjectBase go = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);
			Assert.IsType<GraphicsObjectPolygon>(go);

			// World 0..10 onto a 100 x 100 drawing area.
			ScaleTransform t = new ScaleTransform();
			t.WorldCoordinates = new RectangleF(0, 0, 10, 10);
			// A scale of 10, so the square's edges fall at 20 and 80 px.
			t.DrawingArea = new RectangleF(0, 0, 100, 100);
			go.Transformation = t;
			using (Bitmap bmp = new Bitmap(100, 100))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.Black);
					go.Draw(g);
				}
				// Points on the top and right edges are lit.
				Assert.True(bmp.GetPixel(50, 20).R > 128);
				Assert.True(bmp.GetPixel(80, 50).R > 128);
				// The centre stays dark, so the polygon is drawn as an outline and not filled;
				// (10, 10) lies outside it.
				Assert.True(bmp.GetPixel(50, 50).R < 128);
				Assert.True(bmp.GetPixel(10, 10).R < 128);
			}
			// Hit testing works in drawing coordinates: a point on the edge hits, and a point
			// inside does not.
			Assert.Same(go, go.HitTest(new PointF(50, 20)));
			Assert.Null(go.HitTest(new PointF(50, 50)));
		}

		[Fact]
		public void AviExportWritesOneVideoFramePerPlane()
		{
			string file = Path.Combine(m_Folder, "movie.avi");
			Directory.CreateDirectory(m_Folder);
			UiThread.Run(() =>
			{
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				// DataManager and the ExperimentManager are set up inside this test; Exit in
				// finally runs even when the export throws.
				DataManager.AllocVirtualMemoryForStartUp();
				DataManager.Instance.Init();
				ExperimentManager.Init();
				try
				{
					DMExperiment experiment = DMExperiment.CreateNewExperiment("Movie experiment");
					DMImage image = MakeTestImage(3);
					Assert.True(experiment.AddChild(image));

					AviExportFilter filter = new AviExportFilter(file);
					filter.ImageSource = image;
					ISubject subject = SubjectManager.CreateSubject("AviProgress" + Guid.NewGuid().ToString("N"));
					filter.Save(true, false, 5.0, subject.CreateEntry<double>("Progress", 0.0));
				}
				finally
				{
					ExperimentManager.Exit();
				}
			});

			// Read back after the UI thread run; Close in finally releases the file before Dispose
			// deletes the folder.
			ALRATO.IA.FSAVI avi = new ALRATO.IA.FSAVI(file, true);
			try
			{
				ALRATO.IA.FSVideoStream stream = avi.GetVideoStream();
				// One video frame per z plane, each 4 x 3 pixels.
				Assert.Equal(3, stream.CountFrames);
				Assert.Equal(4, stream.Width);
				Assert.Equal(3, stream.Height);
			}
			finally
			{
				avi.Close();
			}
		}

		[Fact]
		public void DelaunaySplitsASquareWithItsCentreIntoFourTriangles()
		{
			System.Collections.Generic.List<Triangulator.Geometry.Point> points = new System.Collections.Generic.List<Triangulator.Geometry.Point>();
			points.Add(new Triangulator.Geometry.Point(0, 0));
			points.Add(new Triangulator.Geometry.Point(10, 0));
			points.Add(new Triangulator.Geometry.Point(10, 10));
			points.Add(new Triangulator.Geometry.Point(0, 10));
			points.Add(new Triangulator.Geometry.Point(5, 5));
			System.Collections.Generic.List<Triangulator.Geometry.Triangle> triangles = Triangulator.Delauney.Triangulate(points);
			Assert.Equal(4, triangles.Count);
			foreach (Triangulator.Geometry.Triangle t in triangles)
				Assert.True(t.p1 == 4 || t.p2 == 4 || t.p3 == 4);
		}

		[Fact]
		public void ScalingStretchesTheChosenRangeToTheFullOutputRange()
		{
			// Channel 0 holds x + 4 * y, 0 to 11.
			ScalingFilter scaling = new ScalingFilter(MakeTestImage(1), false);
			// The upper bound is given as a fraction of 255, so 11 / 255 maps the value 11 to the
			// top of the output range.
			scaling.ScaleImage(0.0, 11.0 / 255.0, false);
			ImageReader reader = new ImageReader(scaling.m_Outimage);
			try
			{
				Assert.Equal(0UL, reader.GetPixel(0, 0));
				// x 3, y 2 holds 11, the top of the chosen range.
				Assert.Equal(255UL, reader.GetPixel(3, 2));
				// 5 of 11 gives 115.9, truncated.
				Assert.Equal(115UL, reader.GetPixel(1, 1));
			}
			finally
			{
				reader.Dispose();
			}
		}

		[Fact]
		public void NormalizeStretchesTheFoundRangeToTheFullOutputRange()
		{
			// Channel 0 holds x + 4 * y, 0 to 11.
			ScalingFilter scaling = new ScalingFilter(MakeTestImage(1), false);
			// Finds the range 0 to 11 by itself, so both ends match the explicit scaling.
			scaling.NormalizeImage();
			ImageReader reader = new ImageReader(scaling.m_Outimage);
			try
			{
				Assert.Equal(0UL, reader.GetPixel(0, 0));
				Assert.Equal(255UL, reader.GetPixel(3, 2));
			}
			finally
			{
				reader.Dispose();
			}
		}
	}
}
