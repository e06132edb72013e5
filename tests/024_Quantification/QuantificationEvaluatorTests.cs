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

			Assert.Equal(6, stat.PixelCount);
			Assert.Equal(210, stat.PixelSum);
			Assert.Equal(35, stat.MeanValue);
			Assert.Equal(10, stat.Min);
			Assert.Equal(60, stat.Max);
			Assert.Equal(6.0, stat.Area * 1e12, 9);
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
			Assert.Equal(49.5, stat.MeanValue);
		}
	}
}
