/*
 * Checks sensitised-emission FRET on the image shown in a viewer, going through the global
 * quantification logic. The test brings up the license checker, data manager, server connection
 * and application logic, then points the shared quantification source at its own subject entries
 * and ROI set. It sets explicit factors and per-channel backgrounds on the FRET SE subject node,
 * creates the logic and only then shows the image. Results are read from the stack-profile
 * results; after a factor change they are read again to confirm that the same single row was
 * recalculated. A finally block restores the shared source and tears the global services down.
 */
using System.Collections;
using System.Drawing;
using CommonDataStructures;
using CommonDataStructures.License;
using CommonDataStructures.ROIs;
using GUILogic;
using GUILogic.Wizard.FRETSE;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using ImageProcessing;
using Quantification;
using SoftwarePatterns;
using TaldeVel;
using Tests.ImageProcessingTests;
using Xunit;

namespace Tests.GUILogicTests
{
	public class FRETSELogicTests
	{
		/// <summary>
		/// The rows of the "FRET SE" results in the stack-profile results for one ROI.
		/// </summary>
		private static ArrayList FRETSERows(string roiName)
		{
			foreach (QuantificationResults results in QuanificationLogic.Instance.StackProfileResults.GetExistingQuantificationResults())
			{
				if (results.Name == "FRET SE")
				{
					// The table rows of the frame; the graph over the stack (from the stack profile) is left out.
					ArrayList rows = new ArrayList();
					foreach (ResultObject row in results.Select(new Hashtable { { "ROIs", roiName } }, "FRET_SE"))
						if (row.Object is ITable)
							rows.Add(row);
					return rows;
				}
			}
			return new ArrayList();
		}

		[Fact]
		public void EfficiencyOfTheViewerImageIsOneRowPerROIWithBackgroundsAndFactorsApplied()
		{
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				DataManager.Instance.Init();
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				ApplicationLogic.InitInstance();
				ISubject subject = SubjectManager.CreateSubject("FRETSELogicTests");
				// The shared source is kept so that the finally block can put it back for other
				// tests.
				QuantifySourceData oldSource = QuanificationLogic.Instance.SourceData;
				FRETSELogic logic = null;
				try
				{
					// Donor, FRET and acceptor channel of a 2x2 image, each one value.
					DMImage image = ImageProcessingFilterTests.MakeImage(2, 2, 1, 3,
						new byte[] { 12, 12, 12, 12, 21, 21, 21, 21, 43, 43, 43, 43 });
					ROISet set = ROIRepository.Instance.CreateROISet(EROIType.Polygon, EROIAction.All, EROITransformationType.None, EROISetType.Multiple);
					SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
					roi.Vertices = new PointF[] { new PointF(-1e-6f, -1e-6f), new PointF(2e-6f, -1e-6f), new PointF(2e-6f, 2e-6f), new PointF(-1e-6f, 2e-6f) };
					set.Add(roi);

					QuantifySourceData source = new QuantifySourceData();
					source.ViewerInputElementID = subject.CreateEntry<int>("Input", 0);
					source.ViewerCurrentImage = subject.CreateEntry<int>("Image", 0);
					source.ViewerDimPositions = subject.CreateEntry<int[]>("Positions", new int[0]);
					source.ROISetEntry = set.SubjectEntry;
					QuanificationLogic.Instance.SourceData = source;

					FRETSESubjectNode node = FRETSESubjectNode.Instance;
					// Alpha and delta are zero, so whatever they scale drops out of the expected
					// value.
					node.FRETCalculationMode.Value = FRETMethod.METHOD_FRET_SE_WITH_EXPLICIT_FACTORS;
					node.FactorAlpha.Value = 0.0;
					node.FactorBeta.Value = 0.5;
					node.FactorGamma.Value = 0.2;
					node.FactorDelta.Value = 0.0;
					node.BKValueChannel1.Value = 2.0;
					node.BKValueChannel2.Value = 1.0;
					node.BKValueChannel3.Value = 3.0;
					// The node values are applied before the logic is created; the image is
					// assigned only afterwards, so the result the assertions read comes from that
					// later update.
					SubjectManager.Update();

					logic = new FRETSELogic();
					source.ViewerCurrentImage.Value = image.GetElementID();
					SubjectManager.Update();

					// (20 - 10 * 0.5 - 40 * 0.2) / 40 after the backgrounds 2, 1 and 3.
					ArrayList rows = FRETSERows(roi.Name);
					Assert.Single(rows);
					ITable table = (ITable)((ResultObject)rows[0]).Object;
					Assert.Equal("FRET", table[0].Name);
					Assert.Equal(0.175, (double)table[0].RealValue, 9);

					// A new factor recalculates into the same row.
					node.FactorGamma.Value = 0.0;
					SubjectManager.Update();
					rows = FRETSERows(roi.Name);
					Assert.Single(rows);
					// With gamma 0 the value becomes (20 - 10 * 0.5) / 40 = 15 / 40 = 0.375.
					Assert.Equal(0.375, (double)((ITable)((ResultObject)rows[0]).Object)[0].RealValue, 9);
				}
				finally
				{
					// Teardown runs roughly in reverse order of the setup, and it runs even when
					// an assertion fails.
					if (logic != null)
						logic.Dispose();
					QuanificationLogic.Instance.SourceData = oldSource;
					subject.Dispose();
					ApplicationLogic.DeleteInstance();
					ServerInterface.DeInit();
					LicenseLiveTimeChecker.Exit();
				}
			});
		}
	}
}
