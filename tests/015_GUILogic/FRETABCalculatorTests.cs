/*
 * Checks the acceptor-bleaching FRET calculation on a collection of two images, one taken before
 * the bleach and one after it. The collection's element ID, an ROI set and an enabled flag reach
 * the calculator through subject entries. Constructing the calculator fills one "FRET AB" table
 * per ROI in the results. The test reads that table's five rows back in order and checks each
 * value.
 */
using System.Collections;
using System.Drawing;
using CommonDataStructures.ROIs;
using GUILogic.Wizard.FRETAB;
using GUISubject;
using Quantification;
using SoftwarePatterns;
using TaldeVel;
using Tests.ImageProcessingTests;
using Xunit;

namespace Tests.GUILogicTests
{
	public class FRETABCalculatorTests
	{
		/// <summary>
		/// A 2x2 image with two channels, each filled with one value.
		/// </summary>
		private static DMImage TwoChannelImage(byte donor, byte acceptor)
		{
			// Channel 0 (donor) comes first and channel 1 (acceptor) second, four bytes each, so
			// every pixel of a channel holds the same value.
			return ImageProcessingFilterTests.MakeImage(2, 2, 1, 2, new byte[] { donor, donor, donor, donor, acceptor, acceptor, acceptor, acceptor });
		}

		[Fact]
		public void EfficiencyIsTheDonorGainAfterBleachingOverThePostValue()
		{
			UiThread.Run(() =>
			{
				DataManager.Instance.Init();
				DMCollection series = DMCollection.CreateNewCollection("FRET AB series", DMObject.EDMObjectChildTypeTest.eDMCTTAcceptAll);
				Assert.True(series.AddChild(TwoChannelImage(60, 80)));
				// The first child is the pre-bleach image (donor 60, acceptor 80), the second the
				// post-bleach image (donor 100, acceptor 20).
				Assert.True(series.AddChild(TwoChannelImage(100, 20)));

				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Multiple);
				SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
				// Each channel is uniform, so an ROI mean equals the fill value whichever pixels
				// the square covers, provided it covers at least one.
				roi.Vertices = new PointF[] { new PointF(-1e-6f, -1e-6f), new PointF(2e-6f, -1e-6f), new PointF(2e-6f, 2e-6f), new PointF(-1e-6f, 2e-6f) };
				set.Add(roi);

				ISubject subject = SubjectManager.CreateSubject("FRETABCalculatorTests");
				CalculatorSourceData source = new CalculatorSourceData();
				source.ViewerInputElementID = subject.CreateEntry<int>("Input", series.GetElementID());
				source.ROISetEntry = set.SubjectEntry;
				source.CalculationEnabledEntry = subject.CreateEntry<bool>("Enabled", true);
				QuantificationResultsCollection collection = new QuantificationResultsCollection();
				QuantificationResults results = collection.CreateQuantificationResults(new ArrayList { "ROIs" });

				FRETABCalculator calculator = new FRETABCalculator(source, results);
				ArrayList rows = results.Select(new Hashtable { { "ROIs", roi.Name } }, "FRET AB");
				Assert.Single(rows);
				// The table's rows in their order: donor pre/post, acceptor pre/post, efficiency.
				CommonDataStructures.ITable table = (CommonDataStructures.ITable)((ResultObject)rows[0]).Object;
				Assert.Equal(5, table.Count);
				// Efficiency is (100 - 60) / 100 = 0.4: the donor's rise after bleaching divided
				// by its post-bleach value.
				Assert.Equal(new object[] { 60.0, 100.0, 80.0, 20.0, 0.4 },
					new object[] { table[0].RealValue, table[1].RealValue, table[2].RealValue, table[3].RealValue, table[4].RealValue });
				Assert.Equal("Efficiency", table[4].Name);

				// The calculator is disposed before the subject that owns its input and enabled
				// entries.
				calculator.Dispose();
				subject.Dispose();
			});
		}
	}
}
