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
			foreach (Rectangle r in rects)
				for (int y = r.Top; y < r.Bottom; y++)
					for (int x = r.Left; x < r.Right; x++)
						v[y, x] = 255;
			return v;
		}

		public static Bitmap Bin1(bool[,] v)
		{
			int h = v.GetLength(0), w = v.GetLength(1);
			Bitmap b = new Bitmap(w, h, PixelFormat.Format1bppIndexed);
			BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
			byte[] row = new byte[d.Stride];
			for (int y = 0; y < h; y++)
			{
				Array.Clear(row, 0, row.Length);
				for (int x = 0; x < w; x++)
					if (v[y, x]) row[x >> 3] |= (byte)(0x80 >> (x & 7));
				Marshal.Copy(row, 0, d.Scan0 + y * d.Stride, d.Stride);
			}
			b.UnlockBits(d);
			return b;
		}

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
			byte[,] r = Bmp.Read8(new ALRATO.IA.Threshold.Adaptive(9).Apply(Bmp.Gray8(v)));
			Assert.Equal(255, r[20, 16]);
			Assert.Equal(0, r[20, 12]);
			Assert.Equal(0, r[20, 30]);
		}
	}

	public class MorphologyTests
	{
		[Fact]
		public void OpeningWithA3x3SquareRemovesASpeckAndKeepsABlock()
		{
			byte[,] v = Bmp.Blocks(20, 20, new Rectangle(10, 10, 5, 5), new Rectangle(3, 3, 1, 1));
			byte[,] se = { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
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
			Assert.Equal(1.0, area.Compute(ref io[3]).FeatureValue);
			Assert.True(io[3].ImgEnabled);
		}

		[Fact]
		public void PixelsTouchingAtACornerAreOneObjectAndTheAreaCountsOnlyItsPixels()
		{
			byte[,] v = Bmp.Blocks(10, 10, new Rectangle(1, 1, 2, 2), new Rectangle(3, 3, 2, 2));
			ImageObject[] io = new ExtractImageObjects().Apply(Bmp.Gray8(v));
			Assert.Single(io);
			Assert.Equal(8.0, new ALRATO.IA.Feature.Area().Compute(ref io[0]).FeatureValue);
			Assert.Equal(4.0, new ALRATO.IA.Feature.XMin().Compute(ref io[0]).FeatureValue + 3);
			Assert.Equal(5.0, new ALRATO.IA.Feature.XMax().Compute(ref io[0]).FeatureValue);
			Assert.Equal(2.0, new ALRATO.IA.Feature.FCPX().Compute(ref io[0]).FeatureValue);
		}

		[Fact]
		public void TrackingChainFindsThreeBlobsWithTheirPlacesAndAreas()
		{
			// the chain of object tracking: adaptive threshold, closing and opening with a 7x7
			// circle, then object extraction. With constant 0 a flat ground is black and blobs
			// smaller than the 15x15 window are white; opening with the circle cuts 3 pixels off
			// each corner of a rectangle.
			byte[,] v = new byte[80, 100];
			for (int y = 0; y < 80; y++)
				for (int x = 0; x < 100; x++)
					v[y, x] = 30;
			Rectangle[] blobs = { new Rectangle(15, 15, 12, 12), new Rectangle(50, 20, 14, 12), new Rectangle(70, 55, 10, 10) };
			foreach (Rectangle r in blobs)
				for (int y = r.Top; y < r.Bottom; y++)
					for (int x = r.Left; x < r.Right; x++)
						v[y, x] = 220;
			Bitmap map = new ALRATO.IA.Threshold.Adaptive(0).Apply(Bmp.Gray8(v));
			map = new ALRATO.IA.Morphology.Close(new ALRATO.IA.SE.Circle7x7().Set()).Set(map);
			map = new ALRATO.IA.Morphology.Open(new ALRATO.IA.SE.Circle7x7().Set()).Set(map);
			ImageObject[] all = new ExtractImageObjects().Apply(map);
			// objects on the image border (the top rows of the adaptive threshold) are left out,
			// as object tracking does
			ImageObject[] io = Array.FindAll(all, o => o.ImgLocation.X > 0 && o.ImgLocation.Y > 0
				&& o.ImgLocation.X + o.ImgObject.Width < 100 && o.ImgLocation.Y + o.ImgObject.Height < 80);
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
				Bitmap strip = new ALRATO.IA.LUT.NewLUT(t).GetLUTImage(ZalvaTor.Horizontal, 10);
				Assert.Equal(new Size(255, 10), strip.Size);
			}
		}

		[Fact]
		public void TheBinaryPaletteShowsObjectsWhite()
		{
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
			Bitmap rgb = new ALRATO.IA.Convert.From8to24(true).Set(lut);
			Assert.Equal(PixelFormat.Format24bppRgb, rgb.PixelFormat);
			Assert.Equal(Color.FromArgb(0, 100, 0).ToArgb(), rgb.GetPixel(1, 0).ToArgb());
		}
	}
}
