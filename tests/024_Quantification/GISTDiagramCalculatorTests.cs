/*
 * Checks the GIST histogram calculator against a known photon column. The shared statistics buffer
 * and the bin size are filled first, then the calculator is built, and its histogram graph and the
 * subject node's totals are read. A chart range selection then narrows the events that are
 * counted. The server connection is initialised on the UI thread and deinitialised in finally.
 */
using System.Collections;
using System.Drawing;
using CommonDataStructures;
using GUILogic.Wizard.GIST;
using GUISubject.SubjectNodes;
using HWServerConnection;
using Quantification;
using SoftwarePatterns;
using Xunit;

namespace Tests.QuantificationTests
{
	public class GISTDiagramCalculatorTests
	{
		[Fact]
		public void HistogramCountsEachEventInItsBinAndTheRangeTakesItsEvents()
		{
			UiThread.Run(() =>
			{
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				try
				{
					Assert.True(ServerInterface.Instance().InitServerTree());

					// Four events with 1, 2, 2 and 5 photons, in bins of 2 photons.
					GISTStatisticsBuffer.Instance.SortedPhotonCountColumn.Clear();
					GISTStatisticsBuffer.Instance.SortedPhotonCountColumn.AddRange(new double[] { 1, 2, 2, 5 });
					GISTSubjectNode.Instance.ParticleIntensityBinsize.Value = 2;

					GISTDiagramCalculator calculator = new GISTDiagramCalculator(true, true, "Photons", Color.Green, "photons", "events");
					QuantificationResults data = (QuantificationResults)calculator.ResultsCollection.GetExistingQuantificationResults()[1];
					ArrayList graphs = data.Select(new Hashtable { { "Data", "Data" } }, "GSD");
					IGraph histogram = (IGraph)((ResultObject)graphs[0]).Object;

					// Each bin's count at its upper edge: below 0, 0..2, 2..4 and 4..6 photons.
					PointF[] points = new PointF[histogram.Count];
					for (uint i = 0; i < histogram.Count; i++)
						points[i] = histogram.GetPhysPointFValAt(i);
					// With a bin size of 2, the value 1 falls in 0 to 2, both values of 2 fall in
					// 2 to 4, and 5 falls in 4 to 6, with nothing below 0. The mean over all four
					// is 10 / 4 = 2.5.
					Assert.Equal(new PointF[] { new PointF(0, 0), new PointF(2, 1), new PointF(4, 2), new PointF(6, 1) }, points);
					Assert.Equal(4, GISTSubjectNode.Instance.TotalEventCount.Value);
					Assert.Equal(2.5, GISTSubjectNode.Instance.PhotonAverageInTotal.Value, 6);
					Assert.Equal(4, GISTSubjectNode.Instance.RangeEventCount.Value);

					// The range 2..5 takes the events of 2 photons, not the one of 5.
					calculator.ChartEntries.ChartRangeSelection.Value = new ArrayList { new TwoValues(2, 5) };
					SubjectManager.Update();
					// The lower bound 2 is kept and the upper bound 5 is left out, giving a count
					// of 2 and a mean of 2.0; the node's values reflect the selection only after
					// Update.
					Assert.Equal(2, GISTSubjectNode.Instance.RangeEventCount.Value);
					Assert.Equal(2.0, GISTSubjectNode.Instance.PhotonAverageInRange.Value, 6);
					calculator.Dispose();
				}
				finally
				{
					ServerInterface.DeInit();
				}
			});
		}
	}
}
