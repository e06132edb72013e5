/*
 * Starts the license checker, the data manager, the server connection and the application logic in
 * that order. It then checks that the quantification source data holds the same subject entries as
 * the main viewer, the quantification ROI set and the acquisition frame counter. A coupled chart
 * container is then built on top of these entries and disposed. The finally block shuts down in
 * reverse order, so a failed assert does not leave the singletons running.
 */
using System.Collections;
using CommonDataStructures.License;
using CommonDataStructures.ROIs;
using GUILogic;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using Quantification;
using Xunit;

namespace Tests.QuantificationTests
{
	public class QuantificationSourceDataTests
	{
		[Fact]
		public void RunningApplicationLogicHandsTheQuantificationTheMainViewer()
		{
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				DataManager.Instance.Init();
				// Server init must report eOK before the server tree can be built; a failure ends
				// the test here.
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				ApplicationLogic.InitInstance();
				try
				{
					QuantifySourceData source = QuanificationLogic.Instance.SourceData;
					// Assert.Same requires the very same entry objects, so a change in the
					// viewer's entry is seen by the quantification without copying.
					Assert.Same(MultipleViewerSubjectNode.Instance.CurrentImageID, source.ViewerCurrentImage);
					Assert.Same(MultipleViewerSubjectNode.Instance.CurrentDimPositions, source.ViewerDimPositions);
					Assert.Same(ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Quantification).SubjectEntry, source.ROISetEntry);
					Assert.Same(ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr, source.AcquisitionCurrentFrameNr);

					// Coupled charts follow the viewer's image for their common axis.
					QuantificationResultsCollection collection = new QuantificationResultsCollection();
					collection.CreateQuantificationResults(new ArrayList { "ROIs", "Channels" });
					// The final true asks for the coupled variant; the test passes if building and
					// disposing the container throws nothing.
					QuantificationChartContainer container = new QuantificationChartContainer(new ChartSubjectEntries("QuantifyCoupled"), collection, true);
					container.Dispose();
				}
				finally
				{
					ApplicationLogic.DeleteInstance();
					ServerInterface.DeInit();
					LicenseLiveTimeChecker.Exit();
				}
			});
		}
	}
}
