/*
 * Tests the ALRATO.IA operations on small synthetic images: thresholds, grey and binary
 * morphology, object extraction and features, palettes, conversions, filters, statistics,
 * arithmetic, AVI frames, image stacks and drawing. Bmp builds 8-bit indexed and 1-bit bitmaps
 * from arrays and reads them back. Most tests are therefore written as array in, array out,
 * indexed [y, x]. The images are small enough that expected values can be worked out by hand.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ALRATO.IA;
using ALRATO.IA.Measurement;
using Xunit;

namespace Tests.ALRATOIATests
{
	/// <summary>
	/// Builds and reads small test bitmaps.
	/// </summary>
	internal static class Bmp
	{
		/// <summary>
		/// Starts from the library's grayscale bitmap and writes each row of v into the locked
		/// bits. A full Stride is copied per row; bytes past w stay zero because the buffer is only
		/// written up to w.
		/// </summary>
		public static Bitmap Gray8(byte[,] v)
		{
			int h = v.GetLength(0), w = v.GetLength(1);
			Bitmap b = ALRATO.IA.Image.GetGrayscaleImage(w, h);
			BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
			byte[] row = new byte[d.Stride];
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++) row[x] = v[y, x];
				Marshal.Copy(row, 0, d.Scan0 + y * d.Stride, d.Stride);
			}
			b.UnlockBits(d);
			return b;
		}

		/// <summary>
		/// The format is asserted first, since the copy assumes one byte per pixel. Each
		/// Stride-long row is read, and only its first w bytes are kept.
		/// </summary>
		public static byte[,] Read8(Bitmap b)
		{
			Assert.Equal(PixelFormat.Format8bppIndexed, b.PixelFormat);
			int h = b.Height, w = b.Width;
			byte[,] v = new byte[h, w];
			BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
			byte[] row = new byte[d.Stride];
			for (int y = 0; y < h; y++)
			{
				Marshal.Copy(d.Scan0 + y * d.Stride, row, 0, d.Stride);
				for (int x = 0; x < w; x++) v[y, x] = row[x];
			}
			b.UnlockBits(d);
			return v;
		}

		/// <summary>Black image with white (255) filled rectangles.</summary>
		public static byte[,] Blocks(int w, int h, params Rectangle[] rects)
		{
			byte[,] v = new byte[h, w];
			// Right and Bottom are exclusive, so Rectangle(2, 3, 6, 4) fills x 2..7 and y 3..6, 24
			// pixels; rectangles must lie inside w by h.
			foreach (Rectangle r in rects)
				for (int y = r.Top; y < r.Bottom; y++)
					for (int x = r.Left; x < r.Right; x++)
						v[y, x] = 255;
			return v;
		}

		/// <summary>
		/// Packs each row most significant bit first. Pixel x goes to byte x &gt;&gt; 3 at mask
		/// 0x80 &gt;&gt; (x &amp; 7), so x = 10 sets 0x20 in byte 1.
		/// </summary>
		public static Bitmap Bin1(bool[,] v)
		{
			int h = v.GetLength(0), w = v.GetLength(1);
			Bitmap b = new Bitmap(w, h, PixelFormat.Format1bppIndexed);
			BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
			byte[] row = new byte[d.Stride];
			for (int y = 0; y < h; y++)
			{
				// Bits are only ORed in, so the shared row buffer is cleared for every row.
				Array.Clear(row, 0, row.Length);
				for (int x = 0; x < w; x++)
					if (v[y, x]) row[x >> 3] |= (byte)(0x80 >> (x & 7));
				Marshal.Copy(row, 0, d.Scan0 + y * d.Stride, d.Stride);
			}
			b.UnlockBits(d);
			return b;
		}

		/// <summary>
		/// The reverse of Bin1, with the same bit order.
		/// </summary>
		public static bool[,] Read1(Bitmap b)
		{
			Assert.Equal(PixelFormat.Format1bppIndexed, b.PixelFormat);
			int h = b.Height, w = b.Width;
			bool[,] v = new bool[h, w];
			BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);
			byte[] row = new byte[d.Stride];
			for (int y = 0; y < h; y++)
			{
				Marshal.Copy(d.Scan0 + y * d.Stride, row, 0, d.Stride);
				for (int x = 0; x < w; x++) v[y, x] = (row[x >> 3] & (0x80 >> (x & 7))) != 0;
			}
			b.UnlockBits(d);
			return v;
		}
	}

	public class ThresholdTests
	{
		[Fact]
		public void AdjustedThresholdSetsLevelsAboveTheValueWhiteAndTheRestBlack()
		{
			// Row values are 0, 2, ..., 198. At threshold 100, x*2 <= 100 (x up to 50) must be
			// black and the rest white, so the value itself counts as below.
			byte[,] v = new byte[3, 100];
			for (int y = 0; y < 3; y++)
				for (int x = 0; x < 100; x++)
					v[y, x] = (byte)(x * 2);
			byte[,] r = Bmp.Read8(new ALRATO.IA.Threshold.Adjusted(100).Apply(Bmp.Gray8(v)));
			for (int x = 0; x < 100; x++)
				Assert.Equal(x * 2 <= 100 ? 0 : 255, r[1, x]);
		}

		[Fact]
		public void AdaptiveThresholdMarksABrightBlockOnADarkGround()
		{
			byte[,] v = new byte[40, 40];
			for (int y = 0; y < 40; y++)
				for (int x = 0; x < 40; x++)
					v[y, x] = (x >= 15 && x < 25 && y >= 15 && y < 25) ? (byte)200 : (byte)20;
			// The block covers x and y 15..24. Column 16 inside it turns white, while columns 12
			// and 30 on the dark ground stay black.
			byte[,] r = Bmp.Read8(new ALRATO.IA.Threshold.Adaptive(9).Apply(Bmp.Gray8(v)));
			Assert.Equal(255, r[20, 16]);
			Assert.Equal(0, r[20, 12]);
			Assert.Equal(0, r[20, 30]);
		}

		[Fact]
		public void AdaptiveThresholdLeavesAnEvenGreyImageBlackUpToItsBorder()
		{
			// the window at the border takes the nearest image pixels, so an even field is its own
			// mean everywhere and nothing rises above it
			byte[,] v = new byte[30, 30];
			for (int y = 0; y < 30; y++)
				for (int x = 0; x < 30; x++)
					v[y, x] = 100;
			// The all-zero byte[30, 30] is the expected all-black result.
			Assert.Equal(new byte[30, 30], Bmp.Read8(new ALRATO.IA.Threshold.Adaptive(0).Apply(Bmp.Gray8(v))));
		}
	}

	public class MorphologyTests
	{
		[Fact]
		public void OpeningWithA3x3SquareRemovesASpeckAndKeepsABlock()
		{
			byte[,] v = Bmp.Blocks(20, 20, new Rectangle(10, 10, 5, 5), new Rectangle(3, 3, 1, 1));
			byte[,] se = { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
			// Opening with a full 3x3 removes the 1x1 speck at (3,3). The 5x5 block, larger than
			// the element, is restored exactly, so every other pixel must equal the input.
			byte[,] r = Bmp.Read8(new ALRATO.IA.Morphology.Open(se).Set(Bmp.Gray8(v)));
			Assert.Equal(0, r[3, 3]);
			for (int y = 0; y < 20; y++)
				for (int x = 0; x < 20; x++)
					if (!(x == 3 && y == 3))
						Assert.Equal(v[y, x], r[y, x]);
		}

		[Fact]
		public void ClosingWithACircleFillsAHoleInABlock()
		{
			byte[,] v = Bmp.Blocks(30, 30, new Rectangle(8, 8, 14, 14));
			// A two-pixel hole inside the 14x14 block; closing fills it, while the far corner
			// (2,2) stays black.
			v[15, 15] = 0;
			v[15, 16] = 0;
			byte[,] r = Bmp.Read8(new ALRATO.IA.Morphology.Close(new ALRATO.IA.SE.Circle7x7().Set()).Set(Bmp.Gray8(v)));
			Assert.Equal(255, r[15, 15]);
			Assert.Equal(255, r[15, 16]);
			Assert.Equal(0, r[2, 2]);
		}

		[Fact]
		public void AStructuringElementWithAnEvenSideIsRefused()
		{
			// A 4x4 element has an even side and must throw ArgumentException already in the
			// constructor.
			Assert.Throws<ArgumentException>(() => new ALRATO.IA.Morphology.Close(new byte[4, 4]));
		}
	}

	public class MeasurementTests
	{
		[Fact]
		public void ExtractionFindsEachObjectWithItsAreaWidthAndPlace()
		{
			byte[,] v = Bmp.Blocks(40, 30, new Rectangle(2, 3, 6, 4), new Rectangle(20, 5, 10, 10), new Rectangle(25, 20, 3, 7));
			v[25, 35] = 255; // a single pixel of its own
			// Objects come back in the order asserted, with ImgLocation at the top-left of each
			// bounding box. The 6x4 block gives area 24 and width 6, the 10x10 gives 100, and the
			// 3x7 gives 21 and width 3.
			ImageObject[] io = new ExtractImageObjects().Apply(Bmp.Gray8(v));
			Assert.Equal(4, io.Length);
			ALRATO.IA.Feature.IFeature area = new ALRATO.IA.Feature.Area();
			ALRATO.IA.Feature.IFeature width = new ALRATO.IA.Feature.Width();
			Assert.Equal(new Point(2, 3), io[0].ImgLocation);
			Assert.Equal(24.0, area.Compute(ref io[0]).FeatureValue);
			Assert.Equal(6.0, width.Compute(ref io[0]).FeatureValue);
			Assert.Equal(new Point(20, 5), io[1].ImgLocation);
			Assert.Equal(100.0, area.Compute(ref io[1]).FeatureValue);
			Assert.Equal(new Point(25, 20), io[2].ImgLocation);
			Assert.Equal(21.0, area.Compute(ref io[2]).FeatureValue);
			Assert.Equal(3.0, width.Compute(ref io[2]).FeatureValue);
			// The lone pixel still counts as an object, with area 1, and stays enabled.
			Assert.Equal(1.0, area.Compute(ref io[3]).FeatureValue);
			Assert.True(io[3].ImgEnabled);
		}

		[Fact]
		public void PixelsTouchingAtACornerAreOneObjectAndTheAreaCountsOnlyItsPixels()
		{
			// The two 2x2 blocks at (1,1) and (3,3) meet only at a corner, yet they form one
			// object with area 8, XMin 1, XMax 5 and FCPX 0.
			byte[,] v = Bmp.Blocks(10, 10, new Rectangle(1, 1, 2, 2), new Rectangle(3, 3, 2, 2));
			ImageObject[] io = new ExtractImageObjects().Apply(Bmp.Gray8(v));
			Assert.Single(io);
			Assert.Equal(8.0, new ALRATO.IA.Feature.Area().Compute(ref io[0]).FeatureValue);
			Assert.Equal(1.0, new ALRATO.IA.Feature.XMin().Compute(ref io[0]).FeatureValue);
			Assert.Equal(5.0, new ALRATO.IA.Feature.XMax().Compute(ref io[0]).FeatureValue);
			Assert.Equal(0.0, new ALRATO.IA.Feature.FCPX().Compute(ref io[0]).FeatureValue);
		}

		[Fact]
		public void TrackingChainFindsThreeBlobsWithTheirPlacesAndAreas()
		{
			// the chain of object tracking: adaptive threshold, closing and opening with a 7x7
			// circle, then object extraction. With constant 0 a black ground stays black and
			// blobs smaller than the 15x15 window turn white; opening with the circle cuts 3
			// pixels off each corner of a rectangle.
			byte[,] v = new byte[80, 100];
			// Blob sides are 12x12, 14x12 and 10x10. Each keeps its bounding box through the chain
			// and loses 12 pixels, 3 per corner.
			Rectangle[] blobs = { new Rectangle(15, 15, 12, 12), new Rectangle(50, 20, 14, 12), new Rectangle(70, 55, 10, 10) };
			foreach (Rectangle r in blobs)
				for (int y = r.Top; y < r.Bottom; y++)
					for (int x = r.Left; x < r.Right; x++)
						v[y, x] = 220;
			Bitmap map = new ALRATO.IA.Threshold.Adaptive(0).Apply(Bmp.Gray8(v));
			map = new ALRATO.IA.Morphology.Close(new ALRATO.IA.SE.Circle7x7().Set()).Set(map);
			map = new ALRATO.IA.Morphology.Open(new ALRATO.IA.SE.Circle7x7().Set()).Set(map);
			ImageObject[] io = new ExtractImageObjects().Apply(map);
			Assert.Equal(3, io.Length);
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(blobs[i], new Rectangle(io[i].ImgLocation, io[i].ImgObject.Size));
				Assert.Equal(blobs[i].Width * blobs[i].Height - 12, new ALRATO.IA.Feature.Area().Compute(ref io[i]).FeatureValue);
			}
		}
	}

	public class LutTests
	{
		[Fact]
		public void The700nmPaletteColoursAGreyGradientInRed()
		{
			byte[,] v = new byte[2, 256];
			for (int x = 0; x < 256; x++) { v[0, x] = (byte)x; v[1, x] = (byte)x; }
			// NewLUT keeps the pixel data and replaces only the palette; for 700nm, entry i is (i,
			// 0, 0).
			Bitmap r = new ALRATO.IA.LUT.NewLUT(BELVIREX.LUT_700nm).Set(Bmp.Gray8(v));
			Assert.Equal(v, Bmp.Read8(r));
			for (int i = 0; i < 256; i++)
				Assert.Equal(Color.FromArgb(i, 0, 0).ToArgb(), r.Palette.Entries[i].ToArgb());
		}

		[Fact]
		public void EveryPaletteGivesAStripOf255Levels()
		{
			foreach (BELVIREX t in Enum.GetValues(typeof(BELVIREX)))
			{
				// Every BELVIREX value is tried: the horizontal strip is 255 pixels wide, not 256,
				// and as high as the second argument.
				Bitmap strip = new ALRATO.IA.LUT.NewLUT(t).GetLUTImage(ZalvaTor.Horizontal, 10);
				Assert.Equal(new Size(255, 10), strip.Size);
			}
		}

		[Fact]
		public void TheBinaryPaletteShowsObjectsWhite()
		{
			// binLUT maps entry 0 to black and entry 255 to white.
			Bitmap r = new ALRATO.IA.LUT.NewLUT(BELVIREX.binLUT).Set(Bmp.Gray8(new byte[1, 4]));
			Assert.Equal(Color.Black.ToArgb(), r.Palette.Entries[0].ToArgb());
			Assert.Equal(Color.White.ToArgb(), r.Palette.Entries[255].ToArgb());
		}
	}

	public class BinaryTests
	{
		[Fact]
		public void AndOfTwoBinaryImagesKeepsTheCommonPixels()
		{
			// Row 1 of a is set for x 0..39 and of b for x 30..63, so the AND keeps x 30..39; a
			// width of 64 makes 8 bytes per row.
			bool[,] a = new bool[4, 64], b = new bool[4, 64];
			for (int x = 0; x < 40; x++) a[1, x] = true;
			for (int x = 30; x < 64; x++) b[1, x] = true;
			bool[,] r = Bmp.Read1(new ALRATO.IA.Binary.AND().Apply(Bmp.Bin1(a), Bmp.Bin1(b)));
			for (int x = 0; x < 64; x++)
				Assert.Equal(x >= 30 && x < 40, r[1, x]);
		}
	}

	public class ConvertTests
	{
		[Fact]
		public void From8to24KeepsThePaletteColours()
		{
			Bitmap lut = new ALRATO.IA.LUT.NewLUT(BELVIREX.LUT_GREEN).Set(Bmp.Gray8(new byte[,] { { 0, 100, 200 } }));
			// LUT_GREEN turns grey 100 into (0,100,0), and the 24-bit conversion keeps that colour
			// at pixel (1,0).
			Bitmap rgb = new ALRATO.IA.Convert.From8to24(true).Set(lut);
			Assert.Equal(PixelFormat.Format24bppRgb, rgb.PixelFormat);
			Assert.Equal(Color.FromArgb(0, 100, 0).ToArgb(), rgb.GetPixel(1, 0).ToArgb());
		}
	}

	public class BinaryMorphologyTests
	{
		private static bool[,] Square(int size, int left, int top, int side)
		{
			bool[,] v = new bool[size, size];
			for (int y = top; y < top + side; y++)
				for (int x = left; x < left + side; x++)
					v[y, x] = true;
			return v;
		}

		[Fact]
		public void BinaryDilatationGrowsAPixelIntoTheElement()
		{
			bool[,] v = new bool[64, 64];
			v[20, 30] = true;
			// A single pixel at (30,20) grows into the 3x3 block around it and nothing else.
			bool[,] r = Bmp.Read1(new ALRATO.IA.Binary.BinDilatation().Apply(Bmp.Bin1(v)));
			for (int y = 0; y < 64; y++)
				for (int x = 0; x < 64; x++)
					Assert.Equal(Math.Abs(y - 20) <= 1 && Math.Abs(x - 30) <= 1, r[y, x]);
		}

		[Fact]
		public void BinaryErosionShrinksASquareByOnePixelEachSide()
		{
			// The 6x6 square at (10,12) erodes to a 4x4 square at (11,13), one pixel off each
			// side.
			bool[,] r = Bmp.Read1(new ALRATO.IA.Binary.BinErosion().Apply(Bmp.Bin1(Square(64, 10, 12, 6))));
			bool[,] expected = Square(64, 11, 13, 4);
			Assert.Equal(expected, r);
		}

		[Fact]
		public void ShiftsMoveTheImageTheWayTheyAreNamed()
		{
			// A 2x2 square at (20,20) covers y 20..21; shifting down by 3 moves it to 23..24,
			// leaving (20,20) empty. Each other shift moves a corner pixel by 3 in the named
			// direction.
			Bitmap src = Bmp.Bin1(Square(64, 20, 20, 2));
			Assert.True(Bmp.Read1(new ALRATO.IA.Binary.ShiftLeft(3).Apply(src))[20, 17]);
			Assert.True(Bmp.Read1(new ALRATO.IA.Binary.ShiftRight(3).Apply(src))[20, 23]);
			Assert.True(Bmp.Read1(new ALRATO.IA.Binary.ShiftUp(3).Apply(src))[17, 20]);
			Assert.True(Bmp.Read1(new ALRATO.IA.Binary.ShiftDown(3).Apply(src))[23, 20]);
			Assert.False(Bmp.Read1(new ALRATO.IA.Binary.ShiftDown(3).Apply(src))[20, 20]);
		}
	}

	public class GreyMorphologyTests
	{
		/// <summary>
		/// The full 3x3 element shared by the grey morphology tests.
		/// </summary>
		private static readonly byte[,] Square3 = { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };

		[Fact]
		public void OneErosionCycleErodesOnce()
		{
			byte[,] v = Bmp.Blocks(20, 20, new Rectangle(5, 5, 8, 8));
			// One erosion cycle with the 3x3 square turns the 8x8 block at (5,5) into a 6x6 block
			// at (6,6).
			byte[,] r = Bmp.Read8(new ALRATO.IA.ImageProcessor.Morphology.Procedure(FSMorphology.Erosion, Square3, 1).Apply(Bmp.Gray8(v)));
			Assert.Equal(Bmp.Blocks(20, 20, new Rectangle(6, 6, 6, 6)), r);
		}

		[Fact]
		public void BlackTopHatKeepsADarkHoleSmallerThanTheElement()
		{
			byte[,] v = Bmp.Blocks(20, 20, new Rectangle(0, 0, 20, 20));
			v[10, 10] = 40;
			// A white field with one pixel of 40; the black top-hat gives 255 - 40 = 215 there and
			// 0 on the flat field.
			byte[,] r = Bmp.Read8(new ALRATO.IA.Morphology.BTopHatCycle(Square3, 1).Set(Bmp.Gray8(v)));
			Assert.Equal(215, r[10, 10]);
			Assert.Equal(0, r[5, 5]);
		}

		[Fact]
		public void MorphologicalEdgeMarksTheMiddleOfARampOnly()
		{
			byte[,] v = new byte[10, 20];
			for (int y = 0; y < 10; y++)
				for (int x = 9; x < 20; x++)
					v[y, x] = x == 9 ? (byte)100 : (byte)200;
			byte[,] r = Bmp.Read8(new ALRATO.IA.Morphology.MorphEdge(Square3, 1).Set(Bmp.Gray8(v)));
			Assert.Equal(255, r[5, 9]);
			Assert.Equal(0, r[5, 8]);
			Assert.Equal(0, r[5, 10]);
			Assert.Equal(0, r[5, 15]);
		}

		[Fact]
		public void InnerAndOuterBoundaryOfADarkObjectLieOnEitherSideOfItsEdge()
		{
			byte[,] v = new byte[20, 20];
			for (int y = 0; y < 20; y++)
				for (int x = 0; x < 20; x++)
					v[y, x] = (x >= 6 && x < 14 && y >= 6 && y < 14) ? (byte)0 : (byte)200;
			byte[,] inner = Bmp.Read8(new ALRATO.IA.Morphology.InnerBoundary(Square3, 1).Set(Bmp.Gray8(v)));
			byte[,] outer = Bmp.Read8(new ALRATO.IA.Morphology.OuterBoundary(Square3, 1).Set(Bmp.Gray8(v)));
			// The dark square covers x 6..13. The inner boundary marks its edge column 6 with 200,
			// and the outer boundary marks column 5 just outside it.
			Assert.Equal(200, inner[10, 6]);
			Assert.Equal(0, inner[10, 5]);
			Assert.Equal(200, outer[10, 5]);
			Assert.Equal(0, outer[10, 6]);
		}
	}

	public class FilterTests
	{
		[Fact]
		public void MedianRemovesASingleBrightPixel()
		{
			byte[,] v = new byte[9, 9];
			for (int y = 0; y < 9; y++)
				for (int x = 0; x < 9; x++)
					v[y, x] = 50;
			v[4, 4] = 255;
			// The 3x3 median of eight 50s and one 255 is 50.
			byte[,] r = Bmp.Read8(new ALRATO.IA.ImageProcessor.Filter.FilterRangOrder(3, FSRankOrderMethod.Median).Apply(Bmp.Gray8(v)));
			Assert.Equal(50, r[4, 4]);
		}

		[Fact]
		public void MeanBlurAveragesThe3x3Window()
		{
			byte[,] v = new byte[9, 9];
			for (int y = 0; y < 9; y++)
				for (int x = 0; x < 9; x++)
					v[y, x] = 100;
			v[4, 4] = 120;
			byte[,] r = Bmp.Read8(new ALRATO.IA.ImageProcessor.Filter.FilterBlur(FSBlurFilter.Mean3x3).Apply(Bmp.Gray8(v)));
			// The mean of eight 100s and one 120 is 920 / 9 = 102.2, stored as 102; at corner
			// (0,0) the result must stay 100.
			Assert.Equal(102, r[4, 4]);
			Assert.Equal(100, r[0, 0]);
		}
	}

	public class StatisticTests
	{
		[Fact]
		public void StatisticsOfAGreyImageGiveMeanMinMaxAndSpread()
		{
			byte[,] v = { { 10, 10, 30, 30 } };
			StatisticData r = new StatisticData(), g = new StatisticData(), b = new StatisticData();
			// For a grey image, the values to check land in g.
			new ALRATO.IA.Statistic.StatisticProcessor().Calc(Bmp.Gray8(v), ref r, ref g, ref b);
			// Values 10, 10, 30, 30 have mean 20, and each is 10 away, so the population standard
			// deviation is sqrt(400 / 4) = 10.
			Assert.Equal(20.0, g.Mean, 6);
			Assert.Equal(10.0, g.StdDev, 6);
			Assert.Equal(10, g.Min);
			Assert.Equal(30, g.Max);
			Assert.Equal(4, g.Count);
		}
	}

	public class ArithmetricTests
	{
		[Fact]
		public void SubtractionCutsNegativeDifferencesToZero()
		{
			byte[,] a = { { 100, 50, 0, 0 } }, b = { { 30, 80, 0, 0 } };
			byte[,] r = Bmp.Read8(new ALRATO.IA.Arithmetric.Subtraction().Calc(Bmp.Gray8(a), Bmp.Gray8(b)));
			// 100 - 30 = 70, while 50 - 80 is negative and becomes 0.
			Assert.Equal(70, r[0, 0]);
			Assert.Equal(0, r[0, 1]);
		}
	}

	public class ConvertAndVisualisationTests
	{
		[Fact]
		public void OtsuSplitsTwoGreyLevels()
		{
			byte[,] v = new byte[4, 16];
			for (int y = 0; y < 4; y++)
				for (int x = 0; x < 16; x++)
					v[y, x] = x < 8 ? (byte)40 : (byte)180;
			// Otsu splits the 40 and 180 halves: false on the left, true on the right.
			bool[,] r = Bmp.Read1(new ALRATO.IA.Convert.From8to1(0, 255, FSThreshold.Otsu).Set(Bmp.Gray8(v)));
			Assert.False(r[1, 3]);
			Assert.True(r[1, 12]);
		}

		[Fact]
		public void ThumbnailKeepsTheAspectRatio()
		{
			Bitmap t = new ALRATO.IA.Visualisation.Thumbnail(50).Get(new Bitmap(200, 100));
			// Thumbnail(50) turns 200x100 into 100x50, so 50 is the height here and the 2:1 ratio
			// is kept.
			Assert.Equal(new Size(100, 50), t.Size);
		}
	}

	public class AviTests
	{
		[Fact]
		public void FramesWrittenToAnAviComeBackAsImageFiles()
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "alratoia_avi_" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(dir);
			try
			{
				string file = System.IO.Path.Combine(dir, "movie.avi");
				ALRATO.IA.AVI.AVI avi = new ALRATO.IA.AVI.AVI();
				byte[,] first = new byte[6, 10];
				byte[,] second = new byte[6, 10];
				first[1, 2] = 200;
				second[4, 7] = 90;
				// Opening writes the first frame at 5 frames per second, and AddBitmap adds the
				// second.
				avi.OpenAVIFile(file, false, false, 5.0, Bmp.Gray8(first));
				avi.AddBitmap(Bmp.Gray8(second));
				avi.CloseAVIFile();

				// The folder is passed with a trailing separator. Frames come back as Image_0.bmp
				// and Image_1.bmp, grey v as RGB (v,v,v), and no third file appears for two
				// frames.
				avi.ExtractImages(file, dir + System.IO.Path.DirectorySeparatorChar, ImageFormat.Bmp);
				using (Bitmap f0 = new Bitmap(System.IO.Path.Combine(dir, "Image_0.bmp")))
				using (Bitmap f1 = new Bitmap(System.IO.Path.Combine(dir, "Image_1.bmp")))
				{
					Assert.Equal(new Size(10, 6), f0.Size);
					Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), f0.GetPixel(2, 1).ToArgb());
					Assert.Equal(Color.FromArgb(90, 90, 90).ToArgb(), f1.GetPixel(7, 4).ToArgb());
					Assert.Equal(Color.Black.ToArgb(), f1.GetPixel(2, 1).ToArgb());
				}
				Assert.False(System.IO.File.Exists(System.IO.Path.Combine(dir, "Image_2.bmp")));
			}
			finally
			{
				System.IO.Directory.Delete(dir, true);
			}
		}
	}

	public class MoreJobsTests
	{
		[Fact]
		public void AutomaticThresholdSplitsAStepBetweenItsLevels()
		{
			byte[,] v = new byte[10, 20];
			for (int y = 0; y < 10; y++)
				for (int x = 0; x < 20; x++)
					v[y, x] = x < 10 ? (byte)40 : (byte)200;
			// Automatic must pick a level between 40 and 200 without being given one.
			byte[,] r = Bmp.Read8(new ALRATO.IA.Threshold.Automatic().Apply(Bmp.Gray8(v)));
			Assert.Equal(0, r[5, 2]);
			Assert.Equal(255, r[5, 17]);
		}

		[Fact]
		public void GaussMatrixPeaksInTheMiddleAndFallsOff()
		{
			// The 101x101 matrix centres on [50, 50], where Gauss3D peaks at 255; it falls toward
			// the edge but stays above 0 at column 0.
			float[,] m = new ALRATO.IA.Matrix.MatrixGenerator(101, 101).Generate(FSMatrix.Gauss3D);
			Assert.Equal(255f, m[50, 50], 3);
			Assert.True(m[50, 0] > 0f && m[50, 0] < m[50, 25] && m[50, 25] < m[50, 50]);
		}

		[Fact]
		public void ChannelGetKeepsOnlyTheChosenColour()
		{
			Bitmap rgb = new Bitmap(2, 1, PixelFormat.Format24bppRgb);
			rgb.SetPixel(0, 0, Color.FromArgb(10, 20, 30));
			// Only the green 20 of (10,20,30) survives, while red and blue become 0.
			Bitmap r = new ALRATO.IA.Channel.ChannelAsRGB().Get(rgb, FSColor.Green);
			Color c = r.GetPixel(0, 0);
			Assert.Equal(0, c.R);
			Assert.Equal(20, c.G);
			Assert.Equal(0, c.B);
		}

		[Fact]
		public void AnImageStackSurvivesSaveAndLoad()
		{
			// The stack file sits in a new, uniquely named subfolder that SaveImageStack must
			// create; finally removes that subfolder.
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "alratoia_stack_" + Guid.NewGuid().ToString("N"), "stack.bin");
			try
			{
				IBmpCollection stack = new IBmpCollection();
				// Frames of different sizes, 2x2 and 3x1, share one stack and come back with their
				// own sizes and values.
				stack.Add(new ALRATO.IA.BitmapCollection.FSBitmap(new ImageMetaInfo(), Bmp.Gray8(new byte[,] { { 1, 2 }, { 3, 4 } })));
				stack.Add(new ALRATO.IA.BitmapCollection.FSBitmap(new ImageMetaInfo(), Bmp.Gray8(new byte[,] { { 9, 8, 7 } })));
				stack.SaveImageStack(file);

				IBmpCollection loaded = new IBmpCollection();
				loaded.LoadImageStack(file);
				Assert.Equal(2, loaded.Count());
				Assert.Equal(new byte[,] { { 1, 2 }, { 3, 4 } }, Bmp.Read8(loaded.GetBmp(0)));
				Assert.Equal(new byte[,] { { 9, 8, 7 } }, Bmp.Read8(loaded.GetBmp(1)));
			}
			finally
			{
				System.IO.Directory.Delete(System.IO.Path.GetDirectoryName(file), true);
			}
		}

		[Fact]
		public void TextStripesAddABandAboveAndBelow()
		{
			byte[,] v = new byte[20, 30];
			v[10, 5] = 200;
			// The 20-pixel-high image becomes a 24-bit image 44 pixels high, with a 12-pixel band
			// above and below, so the pixel at (5,10) moves down to (5,22).
			Bitmap r = new ALRATO.IA.Visualisation.AddTextStripes(true, 1, Color.Red, 12).Get(Bmp.Gray8(v));
			Assert.Equal(new Size(30, 44), r.Size);
			Assert.Equal(PixelFormat.Format24bppRgb, r.PixelFormat);
			Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), r.GetPixel(5, 22).ToArgb());
		}

		[Fact]
		public void RotatingAQuarterTurnSwapsTheSides()
		{
			// A 90 degree turn of 30x10 gives about 10x30, with one extra pixel allowed each way.
			Bitmap r = new ALRATO.IA.Visualisation.RotateImage(90f).Get(Bmp.Gray8(new byte[10, 30]));
			Assert.InRange(r.Width, 10, 11);
			Assert.InRange(r.Height, 30, 31);
		}

		[Fact]
		public void InvertTurnsGreyLevelsAround()
		{
			// Each value becomes 255 minus the value.
			byte[,] r = Bmp.Read8(new ALRATO.IA.Convert.Invert().Set(Bmp.Gray8(new byte[,] { { 0, 100, 255 } })));
			Assert.Equal(new byte[,] { { 255, 155, 0 } }, r);
		}
	
		[Fact]
		public void ALineIsDrawnOnAGreyImageInItsColour()
		{
			// Drawing on a grey image returns a 24-bit image with the line from (2,5) to (17,5) in
			// red, while row 1 stays black.
			Bitmap r = new DrawShape(Color.Red, FSAnnotationType.Line, 1).Apply(Bmp.Gray8(new byte[10, 20]), new Point(2, 5), new Point(17, 5));
			Assert.Equal(PixelFormat.Format24bppRgb, r.PixelFormat);
			Assert.Equal(Color.Red.ToArgb(), r.GetPixel(10, 5).ToArgb());
			Assert.Equal(Color.Black.ToArgb(), r.GetPixel(10, 1).ToArgb());
		}

		[Fact]
		public void TextIsWrittenIntoTheUpperBand()
		{
			// Counts pixels with red above 128 in the top 30 of 60 rows; more than 10 means the
			// text landed in the upper band, while (5,55) near the bottom stays black.
			Bitmap r = new ALRATO.IA.Text.ImageText().Set(Bmp.Gray8(new byte[60, 200]), "WWW", Color.White, new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold), FSTextPosition.UpperCenter);
			int lit = 0;
			for (int y = 0; y < 30; y++)
				for (int x = 0; x < 200; x++)
					if (r.GetPixel(x, y).R > 128) lit++;
			Assert.True(lit > 10);
			Assert.Equal(Color.Black.ToArgb(), r.GetPixel(5, 55).ToArgb());
		}
	}
}
