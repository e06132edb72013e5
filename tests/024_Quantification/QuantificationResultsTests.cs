/*
 * Checks that quantification results are filled and looked up through selector tables. A
 * single-frame calculator subclass writes each ROI's mean into a result object keyed by the ROI's
 * name. The first test runs it on a two-plane image and looks the value up by selector. It then
 * removes the ROI and checks that its result goes. The second test builds results by hand and
 * checks how selector values are listed, matched and dropped when a result object is disposed.
 */
using System.Collections;
using System.Drawing;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using Quantification;
using SoftwarePatterns;
using TaldeVel;
using Tests.ImageProcessingTests;
using Xunit;

namespace Tests.QuantificationTests
{
	public class QuantificationResultsTests
	{
		/// <summary>
		/// Each test constructs a fresh instance, so the data container client is created before
		/// any image is made.
		/// </summary>
		public QuantificationResultsTests()
		{
			DataContainerClient.CreateAndInitInstance();
		}

		/// <summary>
		/// Writes the ROI mean of channel 0 of the current frame as the result of each ROI.
		/// </summary>
		private class MeanCalculator : CalculatorSingleFrame
		{
			public MeanCalculator(CalculatorSourceData source, QuantificationResults results)
				: base(EROIType.Polygon, source, results)
			{
			}

			/// <summary>
			/// Called per ROI with that ROI's channel info; m_CurrentSubImage is the frame the base
			/// class picked from the viewer entries.
			/// </summary>
			protected override void CreateOutputs(ROI roi, ROIToChannelInfo info)
			{
				ROIEvaluator evaluator = new ROIEvaluator();
				evaluator.InputImage = m_CurrentSubImage;
				evaluator.ROI = roi;
				// The result object is created only on the first call for an ROI and reused
				// afterwards, so repeated Calculate calls overwrite one value instead of adding
				// entries.
				if (info.ChannelTableResults.Count == 0)
				{
					Hashtable selectors = new Hashtable();
					// The selector key must be one of the selector names the results were created
					// with ("ROIs" in the test).
					selectors.Add("ROIs", roi.Name);
					info.ChannelTableResults.Add(m_Results.CreateResultObject(selectors, "Mean"));
				}
				((ResultObject)info.ChannelTableResults[0]).Object = evaluator.GetStatistics().MeanValue;
			}
		}

		[Fact]
		public void SingleFrameCalculatorEvaluatesEachROIOnTheViewersFrame()
		{
			UiThread.Run(() =>
			{
				// Two 10x10 planes: 0 everywhere, then 7 everywhere.
				byte[] data = new byte[200];
				// Bytes 100 to 199 form the second plane, so only that plane holds 7.
				for (int i = 100; i < 200; i++)
					data[i] = 7;
				DMImage image = ImageProcessingFilterTests.MakeImage(10, 10, 2, 1, data);
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Multiple);
				SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
				// The ROI is given in world units around the image origin, so it overlaps the
				// image pixels and the mean is taken over constant values.
				roi.Vertices = new PointF[] { new PointF(-2e-6f, -2e-6f), new PointF(1e-6f, -2e-6f), new PointF(1e-6f, 2e-6f), new PointF(-2e-6f, 2e-6f) };
				set.Add(roi);

				ISubject subject = SubjectManager.CreateSubject("QuantificationResultsTests");
				CalculatorSourceData source = new CalculatorSourceData();
				source.ViewerCurrentImage = subject.CreateEntry<int>("Image", image.GetElementID());
				// Position 1 makes the calculator read the second plane, which is why the mean
				// asserted below is 7 and not 0.
				source.ViewerDimPositions = subject.CreateEntry<int[]>("Positions", new int[] { 1 });
				source.ROISetEntry = set.SubjectEntry;

				QuantificationResultsCollection collection = new QuantificationResultsCollection();
				// "ROIs" is the only selector, so each result is keyed by ROI name alone.
				QuantificationResults results = collection.CreateQuantificationResults(new ArrayList { "ROIs" });
				MeanCalculator calculator = new MeanCalculator(source, results);
				calculator.Calculate();

				ArrayList found = results.Select(new Hashtable { { "ROIs", roi.Name } }, "Mean");
				Assert.Single(found);
				Assert.Equal(7.0, ((ResultObject)found[0]).Object);
				// The results made by this collection are the ones it registers under its main ID.
				Assert.Same(results, collection.GetResults(collection.MainQuantResultID));

				// An ROI taken out of the set loses its result.
				set.Remove(roi);
				// Calculate also walks the set's current contents, so a result whose ROI is no
				// longer in the set is dropped.
				calculator.Calculate();
				Assert.Empty(results.GetAllResultObjects());
				calculator.Dispose();
			});
		}

		[Fact]
		public void SelectorPossibilitiesListEachValueOnce()
		{
			UiThread.Run(() =>
			{
				QuantificationResultsCollection collection = new QuantificationResultsCollection();
				QuantificationResults results = collection.CreateQuantificationResults(new ArrayList { "ROIs", "Channels" });
				// The status is taken before any result is added, so any later change to the entry
				// shows up as a different value.
				ulong status = results.SubjectEntry.Status;
				results.CreateResultObject(new Hashtable { { "ROIs", "A" }, { "Channels", "1" } }, "Stack Profile");
				results.CreateResultObject(new Hashtable { { "ROIs", "A" }, { "Channels", "2" } }, "Stack Profile");
				ResultObject b = results.CreateResultObject(new Hashtable { { "ROIs", "B" }, { "Channels", "1" } }, "Stack Profile");

				// A appears in two result objects but is listed once, in order of first use.
				Assert.Equal(new ArrayList { "A", "B" }, results.GetSelectorPossibilities("ROIs"));
				// "Channels" = "1" matches both A/1 and B/1; the unset "ROIs" selector does not
				// narrow the match.
				Assert.Equal(2, results.Select(new Hashtable { { "Channels", "1" } }, "Stack Profile").Count);
				// Selection also filters by result name, so a name that was never created finds
				// nothing even for a known ROI.
				Assert.Empty(results.Select(new Hashtable { { "ROIs", "A" } }, "OnlineStackProfile"));
				Assert.NotEqual(status, results.SubjectEntry.Status);

				// Disposing B's only result object takes B out of the selector possibilities.
				b.Dispose();
				Assert.Equal(new ArrayList { "A" }, results.GetSelectorPossibilities("ROIs"));
			});
		}
	}
}
