/*
 * Checks the statistics of the image and ROI evaluators on small images of known values, built
 * with the image filter tests' helper. Each test sets the input image and one option, such as the
 * channel, an ROI, a shading matrix or a percentile cut, and then reads a single ROIStatistics.
 */
using System.Drawing;
using CommonDataStructures.ROIs;
using Quantification;
using TaldeVel;
using Tests.ImageProcessingTests;
using Xunit;

namespace Tests.QuantificationTests
{
	public class QuantificationEvaluatorTests
	{
		public QuantificationEvaluatorTests()
		{
			DataContainerClient.CreateAndInitInstance();
		}

		[Fact]
		public void WholeFrameGivesMeanMinMaxAndArea()
		{
			// 3x2 pixels, 1 µm apart (Length is 1e-6 per step), second channel read.
			DMImage image = ImageProcessingFilterTests.MakeImage(3, 2, 1, 2, new byte[] {
				0, 0, 0, 0, 0, 0,
				10, 20, 30, 40, 50, 60 });
			ImageEvaluator evaluator = new ImageEvaluator();
			evaluator.InputImage = image;
			evaluator.ChannelNumber = 1;
			ROIStatistics stat = evaluator.GetStatistics();

			// Channel 1 is the second channel, with values 10 to 60, which sum to 210 over 6
			// pixels for a mean of 35. The area is in square metres, so 6 pixels of 1e-6 by 1e-6
			// make 6e-12, which is scaled by 1e12 to compare as 6.
			Assert.Equal(6, stat.PixelCount);
			Assert.Equal(210, stat.PixelSum);
			Assert.Equal(35, stat.MeanValue);
			Assert.Equal(10, stat.Min);
			Assert.Equal(60, stat.Max);
			Assert.Equal(6.0, stat.Area * 1e12, 9);
		}

		[Fact]
		public void ROIOverAKnownImageGivesItsMeanAndArea()
		{
			Tests.UiThread.Run(() =>
			{
				// 10x10 pixels 1 µm apart, value 10 * y + x.
				byte[] data = new byte[100];
				for (int i = 0; i < 100; i++)
					data[i] = (byte)i;
				DMImage image = ImageProcessingFilterTests.MakeImage(10, 10, 1, 1, data);
				// The polygon covers x 2..4 and y 2..5 of the frame.
				SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
				roi.Vertices = new PointF[] { new PointF(-2e-6f, -2e-6f), new PointF(1e-6f, -2e-6f), new PointF(1e-6f, 2e-6f), new PointF(-2e-6f, 2e-6f) };
				ROIEvaluator evaluator = new ROIEvaluator();
				evaluator.InputImage = image;
				evaluator.ROI = roi;
				ROIStatistics stat = evaluator.GetStatistics();

				// The block of columns 2 to 4 and rows 2 to 5 holds 3 * 4 = 12 pixels from 22 to
				// 54, covering 12 square micrometres.
				Assert.Equal(12, stat.PixelCount);
				Assert.Equal(38, stat.MeanValue);
				Assert.Equal(22, stat.Min);
				Assert.Equal(54, stat.Max);
				Assert.Equal(12.0, stat.Area * 1e12, 9);
			});
		}

		[Fact]
		public void ShadingMatrixDividesBySharesOfItsMaximum()
		{
			// The shading maximum is 200, so the first pixel is divided by 200 / 200 = 1 and stays
			// 50, while the second is divided by 100 / 200 = 0.5 and becomes 100.
			DMImage image = ImageProcessingFilterTests.MakeImage(2, 1, 1, 1, new byte[] { 50, 50 });
			DMImage shading = ImageProcessingFilterTests.MakeImage(2, 1, 1, 1, new byte[] { 200, 100 });
			ROIEvaluator evaluator = new ROIEvaluator();
			evaluator.InputImage = image;
			evaluator.ShadingMatrix = shading;
			ROIStatistics stat = evaluator.GetStatistics();
			// The second pixel got half the light, so it counts double.
			Assert.Equal(50, stat.Min);
			Assert.Equal(100, stat.Max);
		}

		[Fact]
		public void PercentileTopCutLeavesTheBrightestPixelsOutOfMax()
		{
			byte[] data = new byte[100];
			for (int i = 0; i < 100; i++)
				data[i] = (byte)i;
			DMImage image = ImageProcessingFilterTests.MakeImage(10, 10, 1, 1, data);
			ImageEvaluator evaluator = new ImageEvaluator();
			evaluator.InputImage = image;
			evaluator.PercentileTopCut = 5;
			ROIStatistics stat = evaluator.GetStatistics();
			// Five percent of 100 pixels are 95..99.
			Assert.Equal(94, stat.Max);
			// The mean is still that of all 100 values from 0 to 99, which is 49.5, so here the
			// cut changes only Max.
			Assert.Equal(49.5, stat.MeanValue);
		}
	}
}
