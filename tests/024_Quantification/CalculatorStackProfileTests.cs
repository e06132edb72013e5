/*
 * Checks quantification on a three-frame 10x10 image with one rectangular ROI. A subject entry
 * points QuanificationLogic at the image and ROI set, and SubjectManager.Update brings the results
 * up to date. The test reads the per-frame means from the stack profile, then the FRAP table once
 * a do-not-evaluate attachment marks frame 1, then checks that removing the ROI drops its profile.
 * The previous SourceData is restored in finally because QuanificationLogic.Instance is shared.
 */
using System.Collections;
using System.Drawing;
using CommonDataStructures;
using CommonDataStructures.Attachments;
using GUILogic.Wizard.FRAPWizard;
using CommonDataStructures.ROIs;
using Quantification;
using SoftwarePatterns;
using TaldeVel;
using Tests.ImageProcessingTests;
using Xunit;

namespace Tests.QuantificationTests
{
	public class CalculatorStackProfileTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so the data container client is set up
		/// before every test.
		/// </summary>
		public CalculatorStackProfileTests()
		{
			DataContainerClient.CreateAndInitInstance();
		}

		[Fact]
		public void ROIOfAThreeFrameImageGivesItsMeanPerFrameUnderStackProfile()
		{
			Tests.UiThread.Run(() =>
			{
				// 10x10 pixels 1 µm apart, three frames, value 10 * y + x + 50 * frame.
				byte[] data = new byte[300];
				// i % 100 is 10 * y + x within a frame and i / 100 is the frame. For example, x 3,
				// y 2 in frame 1 holds 23 + 50 = 73.
				for (int i = 0; i < 300; i++)
					data[i] = (byte)(i % 100 + 50 * (i / 100));
				DMImage image = ImageProcessingFilterTests.MakeImage(10, 10, 3, 1, data);
				// The rectangle covers x 2..4 and y 2..5 of each frame (mean 38 in the first).
				ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Multiple);
				SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
				// Over x 2..4 and y 2..5 the means are x 3 and y 3.5, so frame 0 averages 10 * 3.5
				// + 3 = 38. Each later frame adds 50, giving 88 and 138.
				roi.Vertices = new PointF[] { new PointF(-2e-6f, -2e-6f), new PointF(1e-6f, -2e-6f), new PointF(1e-6f, 2e-6f), new PointF(-2e-6f, 2e-6f) };
				set.Add(roi);

				ISubject subject = SubjectManager.CreateSubject("CalculatorStackProfileTests");
				QuantifySourceData oldSource = QuanificationLogic.Instance.SourceData;
				try
				{
					QuantifySourceData source = new QuantifySourceData();
					source.ViewerCurrentImage = subject.CreateEntry<int>("Image", 0);
					source.ROISetEntry = set.SubjectEntry;
					QuanificationLogic.Instance.SourceData = source;
					source.ViewerCurrentImage.Value = image.GetElementID();
					SubjectManager.Update();

					QuantificationResultsCollection collection = QuanificationLogic.Instance.StackProfileResults;
					QuantificationResults results = collection.GetResults(collection.MainQuantResultID);
					ArrayList profiles = results.Select(new Hashtable { { "ROIs", roi.Name } }, "Stack Profile");
					Assert.Single(profiles);
					IGraph graph = (IGraph)((ResultObject)profiles[0]).Object;
					Assert.Equal(3u, graph.Count);
					Assert.Equal(38.0, graph[0].Value, 9);
					Assert.Equal(88.0, graph[1].Value, 9);
					Assert.Equal(138.0, graph[2].Value, 9);

					// The FRAP calculator reads the profiles, leaving out the bleach frame the image names.
					DoNotEvaluateAttachment bleach = new DoNotEvaluateAttachment();
					bleach.StartPos = 1;
					bleach.NumberOfFrames = 1;
					image.SetAttachment(bleach, true);
					// Bumping this entry makes the next Update register the image change that the
					// new attachment brings.
					QuanificationLogic.Instance.ImageDataCangendEntry.Value++;
					SubjectManager.Update();
					CalculatorFRAP frap = new CalculatorFRAP(collection);
					ArrayList tables = results.Select(new Hashtable { { "ROIs", roi.Name } }, "FRAP");
					frap.Dispose();
					Assert.Single(tables);
					FRAPTable table = (FRAPTable)((ResultObject)tables[0]).Object;
					// Frame 1 is the bleach frame and is left out, so the pre value is frame 0's
					// 38 and the first post value is frame 2's 138.
					Assert.Equal(38.0, (double)table.Pre.RealValue, 9);
					Assert.Equal(138.0, (double)table.FirstPost.RealValue, 9);

					// A removed ROI takes its profile with it.
					set.Remove(roi);
					SubjectManager.Update();
					Assert.Empty(results.Select(new Hashtable { { "ROIs", roi.Name } }, "Stack Profile"));
				}
				finally
				{
					QuanificationLogic.Instance.SourceData = oldSource;
					subject.Dispose();
				}
			});
		}
	}
}
