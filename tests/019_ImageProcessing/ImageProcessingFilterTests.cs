/*
 * Builds small 8-bit images in memory and checks each filter's output sample by sample against
 * values worked out by hand. MakeImage lays out a description whose increments match one packed
 * buffer. Write copies that buffer into the image memory, and Read finds a sample through the
 * description, so a test needs only a flat byte array and coordinates. Each filter is driven the
 * same way: set its parameters, assign the input, call GenerateOutputData or read an output
 * property, then read the result.
 */
using System;
using System.Drawing;
using ImageProcessing;
using TaldeVel;
using Xunit;

namespace Tests.ImageProcessingTests
{
	/// <summary>
	/// Runs the filters through their own GenerateOutputData/UpdateOutputData on images held by the
	/// data-container stand-in.
	/// </summary>
	public class ImageProcessingFilterTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so the data container client is created and
		/// initialized before each test makes its images.
		/// </summary>
		public ImageProcessingFilterTests()
		{
			DataContainerClient.CreateAndInitInstance();
		}

		/// <summary>
		/// An 8-bit image of width x height with the given planes of dimension z; channels are
		/// planes of their own, tagged with tags if given. data runs x fastest, then y, then channel,
		/// then z.
		/// </summary>
		internal static DMImage MakeImage(int width, int height, int planes, int channels, byte[] data, params EChannelTag[] tags)
		{
			DMImageDescription desc = new DMImageDescription();
			// Samples in one x-y frame of one channel. For 2x2 this is 4, which is also the byte
			// distance from one channel to the next.
			ulong frame = (ulong)(width * height);
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_x, width, 1), true);
			// Each y step skips a whole row, so with one byte per sample the increment is the
			// width.
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_y, height, (ulong)width), true);
			// Only images with more than one plane get a z dimension. Planes sit all channels
			// apart: for 2x2 with two channels, plane 1 starts at byte 8, following the x, y,
			// channel, z order of data.
			if (planes > 1)
				desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_z, planes, frame * (ulong)channels), true);
			for (int c = 0; c < channels; c++)
			{
				DMChannelDescription ch = new DMChannelDescription();
				ch.Resolution = 8;
				// Channel c starts c frames into the buffer, and its samples within a plane follow
				// from the x and y increments.
				ch.MemoryOffset.BytesInc = frame * (ulong)c;
				// When tags are given there must be one per channel, or tags[c] is out of range.
				if (tags.Length > 0)
					ch.ChannelTag = tags[c];
				desc.AddChannelDescription(ch, true);
			}
			// The image must exist before Write, which fills its memory.
			DMImage image = DMImage.CreateNewImage("test", "", desc);
			Write(image, data);
			return image;
		}

		private static DMDimensionDescription MakeDim(EDimIdentifier id, int n, ulong inc)
		{
			DMDimensionDescription d = new DMDimensionDescription();
			d.DimID = id;
			d.NumberOfElements = (ulong)n;
			// The length spans from the first sample to the last at 1e-6 per step, so a dimension
			// of one element has length 0.
			d.Length = 1e-6 * (n - 1);
			d.Unit = "m";
			d.MemoryIncrement.BytesInc = inc;
			return d;
		}

		/// <summary>
		/// Copies data byte for byte from the start of the image memory, so data must fit within
		/// the image. The memory access is released when the using block ends.
		/// </summary>
		internal static unsafe void Write(IImage image, byte[] data)
		{
			using (MemoryAccess mem = image.GetMemory(true))
			{
				byte* p = (byte*)mem.GetMemoryPtr();
				for (int i = 0; i < data.Length; i++)
					p[i] = data[i];
			}
		}

		/// <summary>
		/// Sample (x, y) of channel c of an 8-bit image, addressed through its description.
		/// </summary>
		internal static unsafe byte Read(IImage image, int c, int x, int y)
		{
			// The offset is the channel offset plus x times the x increment plus y times the y
			// increment. z never enters it, so on an image with planes this reads plane 0.
			// Example: channel 1 of a 2x2 two-channel image at (1,0) is byte 4 + 1 = 5.
			DMImageDescription desc = image.GetImageDescription();
			using (MemoryAccess mem = image.GetMemory(false))
			{
				byte* p = (byte*)mem.GetMemoryPtr();
				return p[desc.GetChannelDescription(c).MemoryOffset.BytesInc
					+ (ulong)x * desc.GetDimDescription(0).MemoryIncrement.BytesInc
					+ (ulong)y * desc.GetDimDescription(1).MemoryIncrement.BytesInc];
			}
		}

		/// <summary>
		/// Per-pixel maxima over the planes: max(1,5,4) = 5, max(9,2,7) = 9, max(3,8,6) = 8,
		/// max(0,0,200) = 200. One frame event is expected per plane, and the output drops the z
		/// dimension.
		/// </summary>
		[Fact]
		public void MaxProjectionOfThreePlanesGivesThePixelMaximum()
		{
			// 2x2, one channel, three planes.
			DMImage image = MakeImage(2, 2, 3, 1, new byte[] {
				1, 9, 3, 0,
				5, 2, 8, 0,
				4, 7, 6, 200 });
			FastMaxProjectionFilter filter = new FastMaxProjectionFilter();
			int frames = 0;
			filter.frameEvent += () => frames++;
			filter.InputImage = image;
			filter.GenerateOutputData();

			IImage output = filter.OutputImage;
			Assert.Equal(2, output.GetImageDescription().NumberOfDimensions);
			Assert.Equal(5, Read(output, 0, 0, 0));
			Assert.Equal(9, Read(output, 0, 1, 0));
			Assert.Equal(8, Read(output, 0, 0, 1));
			Assert.Equal(200, Read(output, 0, 1, 1));
			Assert.Equal(3, frames);
		}

		[Fact]
		public void MaxProjectionRunAgainStartsFromTheNewInput()
		{
			DMImage image = MakeImage(1, 1, 2, 1, new byte[] { 50, 60 });
			FastMaxProjectionFilter filter = new FastMaxProjectionFilter();
			filter.InputImage = image;
			filter.GenerateOutputData();
			// After the first run the output holds 60. The input is overwritten in place with 10
			// and 20 and the filter is updated, so the new maximum is 20.
			Write(image, new byte[] { 10, 20 });
			filter.UpdateOutputData();
			// The earlier maximum must not survive as a floor.
			Assert.Equal(20, Read(filter.OutputImage, 0, 0, 0));
		}

		[Fact]
		public void MaxProjectionStopsWhenStopExecutionIsSet()
		{
			DMImage image = MakeImage(1, 1, 3, 1, new byte[] { 1, 2, 3 });
			FastMaxProjectionFilter filter = new FastMaxProjectionFilter();
			int frames = 0;
			// The handler sets StopExecution on the first frame, so only one of the three planes
			// raises a frame event.
			filter.frameEvent += () => { frames++; filter.StopExecution = true; };
			filter.InputImage = image;
			filter.GenerateOutputData();
			Assert.Equal(1, frames);
		}

		[Fact]
		public void RatioOfTwoChannelsIsScaledIntoTheOutputRange()
		{
			// Channel 0 over channel 1: 100/50 = 2, 30/60 = 0.5, 0/10 -> 0, 40/40 = 1.
			DMImage image = MakeImage(2, 2, 1, 2, new byte[] {
				100, 30, 0, 40,
				50, 60, 10, 40 });
			// The settings are read, changed and assigned back as a whole before the input is set.
			RatioFilter filter = new RatioFilter();
			RatioFilter.ParameterSet p = filter.Parameters;
			p.rescale = false;
			p.ScaleMin = 0.0;
			p.ScaleMax = 2.0;
			filter.Parameters = p;
			filter.InputImage = image;
			filter.GenerateOutputData();

			IImage output = filter.OutputImage;
			Assert.Equal(1, output.GetImageDescription().NumberOfChannels);
			// The range 0..2 is mapped onto 0..255: 2 gives 255, 0.5 gives 63.75 and 0 gives 0.
			// The ratio 1 gives 127.5, and the expected 63 and 127 show the result is truncated.
			Assert.Equal(255, Read(output, 0, 0, 0));
			Assert.Equal(63, Read(output, 0, 1, 0));
			Assert.Equal(0, Read(output, 0, 0, 1));
			Assert.Equal(127, Read(output, 0, 1, 1));
		}

		[Fact]
		public void RatioWithRescaleTakesTheRangeOfTheFrame()
		{
			// The ratios are 10/10 = 1 and 40/10 = 4. The test leaves rescale as constructed, and
			// the filter is expected to take 1..4 as its range, clear rescale, and map 1 to 0 and
			// 4 to 255.
			DMImage image = MakeImage(2, 1, 1, 2, new byte[] { 10, 40, 10, 10 });
			RatioFilter filter = new RatioFilter();
			filter.InputImage = image;
			filter.GenerateOutputData();
			RatioFilter.ParameterSet p = filter.Parameters;
			Assert.False(p.rescale);
			Assert.Equal(1.0, p.ScaleMin);
			Assert.Equal(4.0, p.ScaleMax);
			Assert.Equal(0, Read(filter.OutputImage, 0, 0, 0));
			Assert.Equal(255, Read(filter.OutputImage, 0, 1, 0));
		}

		/// <summary>
		/// Channel 0 gives the first matrix index and channel 1 the second. The pair (10,20) occurs
		/// twice yet its cell holds 1, so the total of 3 shows that a pair is marked, not counted.
		/// </summary>
		[Fact]
		public void ScatterplotMarksTheIntensityPairsOfTwoChannels()
		{
			// Pairs (10,20) twice, (30,40), and (0,0).
			DMImage image = MakeImage(2, 2, 1, 2, new byte[] {
				10, 10, 30, 0,
				20, 20, 40, 0 });
			ScatterplotFilter filter = new ScatterplotFilter();
			filter.InputImage = image;
			byte[,] matrix = filter.Matrix;

			int count = 0;
			foreach (byte b in matrix)
				count += b;
			Assert.Equal(3, count);
			Assert.Equal(1, matrix[10, 20]);
			Assert.Equal(1, matrix[30, 40]);
			Assert.Equal(1, matrix[0, 0]);
			// The plot shows the pair at x = channel 0 and y = 255 - channel 1.
			Assert.Equal(30, Read(filter.OutputImage, 0, 30, 255 - 40));
			// The plot's second channel holds the pair's channel 1 intensity.
			Assert.Equal(40, Read(filter.OutputImage, 1, 30, 255 - 40));
		}

		[Fact]
		public void ScatterplotWithRunTableCountsOnlyThePixelsOfTheRuns()
		{
			DMImage image = MakeImage(2, 2, 1, 2, new byte[] {
				10, 11, 12, 13,
				20, 21, 22, 23 });
			ScatterplotFilter filter = new ScatterplotFilter();
			ScatterplotFilter.ParameterSet p = filter.Parameters;
			// The run starts at (0,1) with memory offset 2 (row 1 times width 2) and length 2. It
			// covers only pixels 2 and 3 of each channel, the pairs (12,22) and (13,23), so the
			// pairs of row 0 must stay out of the matrix.
			CommonDataStructures.ROIs.PixelRun run = new CommonDataStructures.ROIs.PixelRun();
			run.Start = new Point(0, 1);
			run.MemOffset = 2;
			run.RunLength = 2;
			p.RunTable = new CommonDataStructures.ROIs.PixelRun[] { run };
			filter.Parameters = p;
			filter.InputImage = image;
			byte[,] matrix = filter.Matrix;

			int count = 0;
			foreach (byte b in matrix)
				count += b;
			Assert.Equal(2, count);
			Assert.Equal(1, matrix[12, 22]);
			Assert.Equal(1, matrix[13, 23]);
		}

		/// <summary>
		/// Two 2x2 tiles side by side make the output 4 wide. Each output row is the left tile's
		/// row followed by the right tile's row.
		/// </summary>
		[Fact]
		public void MergeOfTwoTilesAlongXPutsTheSecondBesideTheFirst()
		{
			DMImage left = MakeImage(2, 2, 1, 1, new byte[] { 1, 2, 3, 4 });
			DMImage right = MakeImage(2, 2, 1, 1, new byte[] { 5, 6, 7, 8 });
			MergeFilter filter = new MergeFilter();
			filter.InputImage = left;
			filter.SecondInputImage = right;
			filter.GenerateOutputData();

			IImage output = filter.OutputImage;
			Assert.Equal(4ul, output.GetImageDescription().GetDimDescription(0).NumberOfElements);
			Assert.Equal(2ul, output.GetImageDescription().GetDimDescription(1).NumberOfElements);
			byte[] row0 = { Read(output, 0, 0, 0), Read(output, 0, 1, 0), Read(output, 0, 2, 0), Read(output, 0, 3, 0) };
			byte[] row1 = { Read(output, 0, 0, 1), Read(output, 0, 1, 1), Read(output, 0, 2, 1), Read(output, 0, 3, 1) };
			Assert.Equal(new byte[] { 1, 2, 5, 6 }, row0);
			Assert.Equal(new byte[] { 3, 4, 7, 8 }, row1);
		}

		/// <summary>
		/// One channel plus two gives three. Channel 2 is b's second channel, 33.
		/// </summary>
		[Fact]
		public void ChannelMergeAppendsTheChannelsOfTheSecondImage()
		{
			DMImage a = MakeImage(1, 1, 1, 1, new byte[] { 11 });
			DMImage b = MakeImage(1, 1, 1, 2, new byte[] { 22, 33 });
			MergeFilter filter = new MergeFilter();
			MergeFilter.ParameterSet p = filter.Parameters;
			p.ChannelMerge = true;
			filter.Parameters = p;
			filter.InputImage = a;
			filter.SecondInputImage = b;
			filter.GenerateOutputData();
			Assert.Equal(3, filter.OutputImage.GetImageDescription().NumberOfChannels);
			Assert.Equal(11, Read(filter.OutputImage, 0, 0, 0));
			Assert.Equal(33, Read(filter.OutputImage, 2, 0, 0));
		}

		/// <summary>
		/// Heights 2 and 3 cannot be laid side by side. Assert.Throws expects exactly Exception,
		/// not a subclass.
		/// </summary>
		[Fact]
		public void MergeOfImagesOfDifferentHeightThrows()
		{
			MergeFilter filter = new MergeFilter();
			filter.InputImage = MakeImage(2, 2, 1, 1, new byte[4]);
			filter.SecondInputImage = MakeImage(2, 3, 1, 1, new byte[6]);
			Assert.Throws<Exception>(() => filter.GenerateOutputData());
		}

		[Fact]
		public void ChainFeedsTheFirstFiltersOutputToTheNext()
		{
			// Max projection of two planes, then the ratio of the projected channels.
			DMImage image = MakeImage(1, 1, 2, 2, new byte[] { 10, 40, 20, 5 });
			FastMaxProjectionFilter max = new FastMaxProjectionFilter();
			RatioFilter ratio = new RatioFilter();
			RatioFilter.ParameterSet p = ratio.Parameters;
			p.rescale = false;
			p.ScaleMin = 0.0;
			p.ScaleMax = 1.0;
			ratio.Parameters = p;
			// The chain's input reaches max, and the chain's output is taken from ratio, which was
			// added after it.
			ImageToImageFilterChain chain = new ImageToImageFilterChain(max);
			chain.AddFilter(ratio);
			chain.InputImage = image;
			chain.GenerateOutputData();
			// max(10,20) / max(40,5) = 0.5 of the range 0..1.
			Assert.Equal(127, Read(chain.OutputImage, 0, 0, 0));
		}

		[Fact]
		public void FRETSensitizedEmissionOnlyDividesAcceptorByDonor()
		{
			// Channel 2 (7) plays no part in this method. Here 0.5 is expected as 128, while the
			// ratio tests truncate 127.5 to 127.
			DMImage image = MakeImage(1, 1, 1, 3, new byte[] { 40, 20, 7 });
			FRETFilter filter = new FRETFilter();
			FRETFilter.ParameterSet p = filter.Parameters;
			p.Method = FRETMethod.METHOD_FRET_SE_ONLY;
			p.Min = 0;
			p.Max = 1;
			filter.Parameters = p;
			filter.InputImage = image;
			filter.GenerateOutputData();
			// 20 / 40 = 0.5 -> 127.5, rounded to 128.
			Assert.Equal(128, Read(filter.OutputImage, 0, 0, 0));
		}

		[Fact]
		public void PixelShiftCutsTheFrameToWhatAllChannelsCover()
		{
			// Channel 1 is shifted by one pixel to the right of channel 0.
			DMImage image = MakeImage(3, 1, 1, 2, new byte[] { 1, 2, 3, 9, 1, 2 });
			PixelShiftFilter filter = new PixelShiftFilter();
			PixelShiftFilter.ParameterSet p = filter.Parameters;
			p.PixelShifts = new Point[] { new Point(0, 0), new Point(1, 0) };
			filter.Parameters = p;
			filter.InputImage = image;
			filter.GenerateOutputData();
			IImage output = filter.OutputImage;
			Assert.Equal(2ul, output.GetImageDescription().GetDimDescription(0).NumberOfElements);
			Assert.Equal(new byte[] { 1, 2 }, new byte[] { Read(output, 0, 0, 0), Read(output, 0, 1, 0) });
			Assert.Equal(new byte[] { 1, 2 }, new byte[] { Read(output, 1, 0, 0), Read(output, 1, 1, 0) });
		}

		[Fact]
		public void IntensityProfileFillsTheColumnUpToTheValue()
		{
			// A 2x1 image with values 255 and 128, drawn 4 rows high.
			DMImage image = MakeImage(2, 1, 1, 1, new byte[] { 255, 128 });
			IntensityProfileFilter filter = new IntensityProfileFilter();
			filter.InputImage = image;
			// The height is set after the input, and the section is read afterwards, so it is
			// expected at 4 rows. 255 fills the column to the top row. 128 fills only the lower
			// two rows, which leaves row 1 at 0.
			IntensityProfileFilter.ParameterSet p = filter.Parameters;
			p.Height = 4;
			filter.Parameters = p;
			IImage xz = filter.XZSection;
			Assert.Equal(255, Read(xz, 0, 0, 0));
			Assert.Equal(0, Read(xz, 0, 1, 1));
			Assert.Equal(128, Read(xz, 0, 1, 2));
			Assert.Equal(128, Read(xz, 0, 1, 3));
		}

		[Fact]
		public void BitmapFilterAddsTheLUTColoursOfTheMaskedChannels()
		{
			// Channel 0 holds 100 and 0, and channel 1 holds 50 and 200. Mask 1 keeps only channel
			// 0, so the pixel becomes gray(100) alone.
			DMImage image = MakeImage(2, 1, 1, 2, new byte[] { 100, 0, 50, 200 });
			CommonDataStructures.LUTs.RGBColor[] gray = CommonDataStructures.LUTs.LUTRepository.Instance.GetLUT("Gray").GetRGBArray(8);
			BitmapFilter filter = new BitmapFilter();
			filter.InputImage = image;
			Bitmap bitmap = filter.GetBitmap();
			// Both channels are gray: gray(100) + gray(50), and gray(0) + gray(200).
			Assert.Equal(gray[100].R + gray[50].R, bitmap.GetPixel(0, 0).R);
			Assert.Equal(gray[100].G + gray[50].G, bitmap.GetPixel(0, 0).G);
			Assert.Equal(gray[0].B + gray[200].B, bitmap.GetPixel(1, 0).B);

			BitmapFilter.ParameterSet p = filter.Parameters;
			p.ChannelBitMask = 1;
			filter.Parameters = p;
			Assert.Equal(gray[100].R, filter.GetBitmap().GetPixel(0, 0).R);
		}

		[Fact]
		public void ShadingCorrectionDividesByTheShareOfLight()
		{
			// The shading values 100 and 50 against their maximum of 100 give shares 1 and 0.5.
			// Plane 0 becomes 40/1 = 40 and 40/0.5 = 80, and plane 1's 200/0.5 = 400. The planes
			// are read through FrameFilter, because Read always reads plane 0.
			DMImage image = MakeImage(2, 1, 2, 1, new byte[] { 40, 40, 60, 200 });
			DMImage shading = MakeImage(2, 1, 1, 1, new byte[] { 100, 50 });
			ShadingCorrectionFilter filter = new ShadingCorrectionFilter();
			filter.ShadingMatrix = shading;
			filter.InputImage = image;
			filter.GenerateOutputData();
			FrameFilter frames = new FrameFilter();
			frames.InputImage = filter.OutputImage;
			Assert.Equal(40, Read(frames.GetFrame(0), 0, 0, 0));
			Assert.Equal(80, Read(frames.GetFrame(0), 0, 1, 0));
			// 200 * 2 is cut at the full scale.
			Assert.Equal(255, Read(frames.GetFrame(1), 0, 1, 0));
		}

		[Fact]
		public void ShadingMatrixIsTheMeanOfTheFrames()
		{
			// Per-pixel means over the two planes: (10+30)/2 = 20 and (20+41)/2 = 30.5, and the
			// half is expected as 31.
			DMImage image = MakeImage(2, 1, 2, 1, new byte[] { 10, 20, 30, 41 });
			ShadingMatrixGenerator gen = new ShadingMatrixGenerator();
			gen.InputImage = image;
			gen.GenerateOutputData();
			Assert.Equal(2, gen.OutputImage.GetImageDescription().NumberOfDimensions);
			Assert.Equal(20, Read(gen.OutputImage, 0, 0, 0));
			Assert.Equal(31, Read(gen.OutputImage, 0, 1, 0));
		}

		[Fact]
		public void ChannelMergeOfThreeImagesKeepsTheirOrder()
		{
			// Channels come out in the order the images were added: 1, then 2 and 3, then 4.
			ChannelMergeFilter filter = new ChannelMergeFilter();
			filter.AddInputImage(MakeImage(1, 1, 1, 1, new byte[] { 1 }));
			filter.AddInputImage(MakeImage(1, 1, 1, 2, new byte[] { 2, 3 }));
			filter.AddInputImage(MakeImage(1, 1, 1, 1, new byte[] { 4 }));
			filter.GenerateOutputData();
			IImage output = filter.OutputImage;
			Assert.Equal(4, output.GetImageDescription().NumberOfChannels);
			Assert.Equal(new byte[] { 1, 2, 3, 4 }, new byte[] { Read(output, 0, 0, 0), Read(output, 1, 0, 0), Read(output, 2, 0, 0), Read(output, 3, 0, 0) });
		}

		[Fact]
		public void SectionsRunThroughTheCrosshairOverAllPlanes()
		{
			// 2x2 pixels, three planes; value 10 * plane + 2 * y + x.
			DMImage image = MakeImage(2, 2, 3, 1, new byte[] { 0, 1, 2, 3, 10, 11, 12, 13, 20, 21, 22, 23 });
			// At (1,1) the xz section runs along x in row y = 1 and the zy section runs along y in
			// column x = 1. Row 3 is plane 1, so (0,3) = 10 + 2 + 0 = 12, and row 5 is plane 2, so
			// (1,5) = 20 + 2 + 1 = 23. In zy, column 4 is plane 2, so (4,0) = 20 + 0 + 1 = 21.
			SectioningFilter filter = new SectioningFilter();
			filter.InputImage = image;
			SectioningFilter.ParameterSet p = filter.Parameters;
			p.XYPosition = new Point(1, 1);
			p.AspectRatio = 2.0;
			filter.Parameters = p;
			IImage xz = filter.XZSection;
			IImage zy = filter.ZYSection;
			// Six rows, two per plane.
			Assert.Equal(6ul, xz.GetImageDescription().GetDimDescription(1).NumberOfElements);
			Assert.Equal(12, Read(xz, 0, 0, 3));
			Assert.Equal(23, Read(xz, 0, 1, 5));
			Assert.Equal(21, Read(zy, 0, 4, 0));
		}

		[Fact]
		public void TileScanMergePlacesTheTilesOfTheGrid()
		{
			// Four 1x1 tiles in a 2x2 grid fill the output row by row. After Reset(false) the
			// filter is run again without adding inputs, so the tiles stay. With the third
			// argument set, tile 2 lands at (0,0) and tile 0 is offset to (1,0).
			TileScanMergeFilter filter = new TileScanMergeFilter();
			filter.SetParameters(2, 2, false, false, false, false, false, false, false, true);
			// Four 1x1 tiles, row after row.
			filter.AddInputImage(MakeImage(1, 1, 1, 1, new byte[] { 1 }));
			filter.AddInputImage(MakeImage(1, 1, 1, 1, new byte[] { 2 }));
			filter.AddInputImage(MakeImage(1, 1, 1, 1, new byte[] { 3 }));
			filter.AddInputImage(MakeImage(1, 1, 1, 1, new byte[] { 4 }));
			filter.GenerateOutputData();
			IImage output = filter.OutputImage;
			Assert.Equal(new byte[] { 1, 2, 3, 4 }, new byte[] { Read(output, 0, 0, 0), Read(output, 0, 1, 0), Read(output, 0, 0, 1), Read(output, 0, 1, 1) });

			// Flipped in x the columns change places.
			filter.Reset(false);
			filter.SetParameters(2, 2, true, false, false, false, false, false, false, true);
			filter.GenerateOutputData();
			Assert.Equal(2, Read(filter.OutputImage, 0, 0, 0));
			Assert.Equal(new Point(1, 0), filter.GetRelativeOffsets()[0]);
		}

		[Fact]
		public void TileScanMergeFindsTheOverlapOfNeighbours()
		{
			// Two 8x1 tiles; the last two samples of the first are the first two of the second.
			DMImage left = MakeImage(8, 1, 1, 1, new byte[] { 10, 20, 30, 40, 50, 60, 70, 80 });
			DMImage right = MakeImage(8, 1, 1, 1, new byte[] { 70, 80, 90, 100, 110, 120, 130, 140 });
			TileScanMergeFilter filter = new TileScanMergeFilter();
			// Unlike the plain grid above, the sixth argument is set. The two samples both tiles
			// share make the width 8 + 8 - 2 = 14, and the second tile starts at x = 6. Output x 7
			// is therefore 80, and x 8 is the right tile's third sample, 90.
			filter.SetParameters(2, 1, false, false, false, true, false, false, false, true);
			filter.AddInputImage(left);
			filter.AddInputImage(right);
			filter.GenerateOutputData();
			IImage output = filter.OutputImage;
			Assert.Equal(14ul, output.GetImageDescription().GetDimDescription(0).NumberOfElements);
			Assert.Equal(80, Read(output, 0, 7, 0));
			Assert.Equal(90, Read(output, 0, 8, 0));
			Assert.Equal(new Point(6, 0), filter.GetRelativeOffsets()[1]);
		}

		[Fact]
		public void TiffExportWritesTheSamplesOfTheChannel()
		{
			DMImage image = MakeImage(3, 2, 1, 2, new byte[] { 0, 0, 0, 0, 0, 0, 10, 20, 30, 40, 50, 60 });
			// The sub-image keeps x and y but only channel 1. That channel's 6-byte offset becomes
			// the sub-image's start, and its own channel offset becomes 0.
			DMImageDescription desc = (DMImageDescription)image.GetImageDescription().Clone();
			DMChannelDescription chan = (DMChannelDescription)desc.GetChannelDescription(1).Clone();
			ulong offset = chan.MemoryOffset.BytesInc;
			chan.MemoryOffset.BytesInc = 0;
			desc.RemoveAllChannelDescriptions();
			desc.AddChannelDescription(chan, false);
			SubImage sub = image.GetSubImage(offset, desc);
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BrimetraTiffExporterTest.tif");
			BrimetraTiffExporter.WriteImage(file, sub, 0, false);

			// The written file is read back as a bitmap. After the gray lookup, pixel (1,0) is 20
			// and (2,1) is 60.
			CommonDataStructures.LUTs.RGBColor[] gray = CommonDataStructures.LUTs.LUTRepository.Instance.GetLUT("Gray").GetRGBArray(8);
			using (Bitmap bitmap = new Bitmap(file))
			{
				Assert.Equal(3, bitmap.Width);
				Assert.Equal(2, bitmap.Height);
				Assert.Equal(gray[20].R, bitmap.GetPixel(1, 0).R);
				Assert.Equal(gray[60].R, bitmap.GetPixel(2, 1).R);
			}
			System.IO.File.Delete(file);
		}

		[Fact]
		public void AcceptorBleachingEfficiencyComesFromTheDonorGain()
		{
			// Donor (channel 0) before and after bleaching; the last pixel stays under the threshold.
			DMImage pre = MakeImage(3, 1, 1, 2, new byte[] { 50, 100, 2, 9, 9, 9 });
			// Pixel 0's donor goes from 50 to 100, giving an efficiency of 1 - 50/100 = 0.5, which
			// is 128. Pixel 1 gains nothing and gives 0. Pixel 2 goes from 2 to 4 and stays under
			// the threshold, so it also gives 0 even though its donor doubled.
			DMImage post = MakeImage(3, 1, 1, 2, new byte[] { 100, 100, 4, 9, 9, 9 });
			FRET_AB_Calc calc = new FRET_AB_Calc();
			calc.InputImage = pre;
			calc.InputImage_Post = post;
			calc.SetParameters(0.02, false, 5);
			calc.GenerateOutputData();
			IImage output = calc.OutputImage;
			Assert.Equal(1, output.GetImageDescription().NumberOfChannels);
			Assert.Equal(128, Read(output, 0, 0, 0));
			Assert.Equal(0, Read(output, 0, 1, 0));
			Assert.Equal(0, Read(output, 0, 2, 0));
		}

		[Fact]
		public void ExperimentLoaderLoadsASavedFileAndRefusesAMissingOne()
		{
			DMImage image = MakeImage(2, 1, 1, 1, new byte[] { 5, 6 });
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LCSExperimentLoaderTest.lif");
			// The image is saved through the data container and loaded back as a new element,
			// found by the id that Load returns. Once the file is deleted, a second Load must
			// throw exactly Exception.
			DataContainerClient.Instance().SaveElement(image.GetElementID(), file, null);
			LCSExperimentLoader loader = new LCSExperimentLoader();
			int id = loader.Load(file);
			DMImage loaded = DataContainerClient.Instance().GetFactory().GetElement(id) as DMImage;
			Assert.NotNull(loaded);
			Assert.Equal(6, Read(loaded, 0, 1, 0));
			System.IO.File.Delete(file);

			Assert.Throws<Exception>(() => loader.Load(file));
		}
	}
}
