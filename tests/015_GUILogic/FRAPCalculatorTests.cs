/*
 * Tests the FRAP calculator by building a seven-point "Stack Profile" graph for one ROI, with
 * frame 3 marked as not to be evaluated. It then constructs the calculator and checks the "FRAP"
 * table that appears in the same results. Finally, it swaps in a graph that has only pre-bleach
 * points, runs a subject update, and expects the table to be gone.
 */
using System.Collections;
using CommonDataStructures;
using CommonDataStructures.Attachments;
using GUILogic.Wizard.FRAPWizard;
using Quantification;
using TaldeVel;
using Xunit;

namespace Tests.GUILogicTests
{
	public class FRAPCalculatorTests
	{
		public FRAPCalculatorTests()
		{
			// xUnit creates a new instance for each test, so a data container client is set up
			// before every test.
			DataContainerClient.CreateAndInitInstance();
		}

		[Fact]
		public void StackProfileGivesPreAndPostBleachIntensitiesSkippingTheBleachFrame()
		{
			UiThread.Run(() =>
			{
				// Seven time points: three before the bleach, the bleach frame, three of recovery.
				Axis axis = new Axis();
				for (int t = 0; t < 7; t++)
					axis.Add(t);
				DoNotEvaluateAttachment bleach = new DoNotEvaluateAttachment();
				// With StartPos 3 and one frame, only index 3 (value 5) is skipped, so the first
				// post-bleach value is 20 at index 4.
				bleach.StartPos = 3;
				bleach.NumberOfFrames = 1;
				axis.AddAttachment("DoNotEvaluate", bleach);
				Graph graph = new Graph(axis);
				double[] intensities = { 100, 90, 80, 5, 20, 50, 70 };
				for (uint t = 0; t < intensities.Length; t++)
					graph.Add(new GraphValue { Value = intensities[t], AxisIndex = t });

				QuantificationResultsCollection collection = new QuantificationResultsCollection();
				QuantificationResults results = collection.CreateQuantificationResults(new ArrayList { "ROIs" });
				ResultObject profile = results.CreateResultObject(new Hashtable { { "ROIs", "ROI 1" } }, "Stack Profile");
				profile.Object = graph;

				CalculatorFRAP calculator = new CalculatorFRAP(collection);
				ArrayList tables = results.Select(new Hashtable { { "ROIs", "ROI 1" } }, "FRAP");
				Assert.Single(tables);
				FRAPTable table = (FRAPTable)((ResultObject)tables[0]).Object;
				// 90 is the mean of the three pre-bleach values: (100 + 90 + 80) / 3.
				Assert.Equal(90.0, table.Pre.RealValue);
				Assert.Equal(100.0, table.FirstPre.RealValue);
				Assert.Equal(80.0, table.LastPre.RealValue);
				Assert.Equal(20.0, table.FirstPost.RealValue);
				Assert.Equal(70.0, table.LastPost.RealValue);

				// A profile that never reaches the recovery phase has no table.
				Graph preOnly = new Graph(axis);
				preOnly.Add(new GraphValue { Value = 100, AxisIndex = 0 });
				preOnly.Add(new GraphValue { Value = 90, AxisIndex = 1 });
				profile.Object = preOnly;
				SoftwarePatterns.SubjectManager.Update();
				Assert.Empty(results.Select(new Hashtable { { "ROIs", "ROI 1" } }, "FRAP"));
				calculator.Dispose();
			});
		}
	}
}
