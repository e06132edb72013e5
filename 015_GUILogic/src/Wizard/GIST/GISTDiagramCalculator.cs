/*
 * Builds a single chart of GIST statistics and keeps it current. The chart shows either
 * frame-averaged events over time or a histogram of sorted photon counts with range statistics.
 * The constructor configures the chart entries, creates the result containers and the chart
 * observer, and registers on acquisition, tree, viewer, GIST-setting and range-selection entries;
 * it then fills the graph once. Each notification checks which entries changed to decide whether
 * to reload GISTStatisticsBuffer and rescale X, recompute range averages, or only rebuild the
 * graph. Counts and averages are published to GISTSubjectNode, and minX/maxX carry the data extent
 * from the calculation to the rescaling.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CommonDataStructures;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using ChartControl;
using VelmeTro.General;
using VelmeTro.GUI;
using Quantification;
using ResLibrary;
using SoftwarePatterns;

namespace GUILogic.Wizard.GIST {

    /// <summary>
    /// Class for calculating diagram results for GIST experiments.
    /// </summary>
    public class GISTDiagramCalculator : System.IDisposable
    {
        /// <summary>
        /// Raises ObserverUpdateEvent for every entry registered in the constructor;
        /// HasEntryChanged on it shows which entries triggered the notification.
        /// </summary>
        private readonly IObserver observer;

        /// <summary>
        /// Assigned twice in the constructor. After construction it refers to the "Data" container,
        /// which UpdateDiagramGraph fills and Dispose releases.
        /// </summary>
        private readonly QuantificationResults results;
        private readonly QuantificationResultsCollection resultsCollection;
        
        private readonly ChartSubjectEntries chartEntries;
        private readonly QuantificationSingleChartObserver chartObserver;

        /// <summary>
        /// Result object in the "Diagrams" container; it is the only item in the list handed to
        /// chartObserver.Init.
        /// </summary>
        private readonly ResultObject spectrumResult;
        /// <summary>
        /// Created lazily by the first UpdateDiagramGraph and reused afterwards; each rebuild
        /// assigns a new Graph to its Object.
        /// </summary>
        private ResultObject graphResult;

        private readonly GlobalChartDimensions chartDims;

        // just a dummy to create the observer entry in the results.
        readonly string dataName;

        /// <summary>
        /// Holds the PointF values produced by CalculateDiagram or CalculateHistogram and read by
        /// UpdateDiagramGraph; each calculation clears it first.
        /// </summary>
        readonly ArrayList diagram;

        // persistent parameters
        private double minX;
        /// <summary>
        /// Set by the calculation methods. It is copied into chartDims as the global and view X
        /// limits when the acquisition step triggers a reload.
        /// </summary>
        private double maxX;

        /// <summary>
        /// Selects histogram mode (photon-count distribution plus range statistics) over time-trace
        /// mode; it is fixed for the lifetime of the instance.
        /// </summary>
        readonly bool useHistogram;
        readonly System.Drawing.Color graphColor;
        readonly string chartTitle;
        readonly string axisXLabel;
        readonly string axisYLabel;



        public QuantificationResultsCollection ResultsCollection {
            get { return this.resultsCollection; }
        }

        public ChartSubjectEntries ChartEntries {
            get { return this.chartEntries; }
        }


        /// <summary>
        /// Initializes an instance for calculating diagram results for GIST experiments.
        /// </summary>
        public GISTDiagramCalculator(bool useRangeSelection,bool useHistogramVal,string graphTitle,
                                     System.Drawing.Color graphColorVal,
                                     string xLabel,string yLabel) {
            this.chartTitle = graphTitle;
            this.useHistogram = useHistogramVal;
            this.graphColor = graphColorVal;
            this.axisXLabel = xLabel;
            this.axisYLabel = yLabel;

            this.resultsCollection = new QuantificationResultsCollection();

            this.chartEntries = new ChartSubjectEntries("GISTDiagramChart");
            this.chartEntries.YAutoScalingTypeEntry.Value = EAutoScalingType.ePositiveBorder;
			this.chartEntries.XAutoScalingTypeEntry.Value = EAutoScalingType.eAll;
            this.chartEntries.CanDoRangeMarkerEntry.Set(false);
            // The ChartRangeSelection entry written by this range selection is what feeds
            // CalculateValuesInRange.
            this.chartEntries.CanDoRangeSelectionEntry.Set(useRangeSelection);
            this.chartEntries.AutomaticDataFitEntry.Set(true);
            

            ArrayList list1 = new ArrayList();
            list1.Add("Diagrams");
            this.results = this.resultsCollection.CreateQuantificationResults(list1);

            Hashtable table1 = new Hashtable();
            table1.Add("Diagrams", "Diagram");
            this.spectrumResult = this.results.CreateResultObject(table1, "Egal");
            SubjectManager.Update();

            QuantificationChartContextMenu chartContextMenu = new QuantificationChartContextMenu(this.chartEntries);

            chartObserver =
                new QuantificationSingleChartObserver(this.chartEntries, null, null, null) {
                    RALVONOContextMenu = chartContextMenu,
                    BackColor = RALVONOColor.GrayWhite,
                    ChartBackColor = RALVONOColor.White,
                    GridColor = RALVONOColor.GrayWhite,
                    AutoScalingType = EAutoScalingType.eAll
                    };

            ArrayList list2 = new ArrayList();
            list2.Add(this.spectrumResult);
            chartObserver.Init(list2, "Diagrams");

            chartDims = new GlobalChartDimensions();
            chartDims.XUnit = axisXLabel;

            // Calculator observer
            observer = SubjectManager.CreateObserver("GIST_Diagram_Calculator_Observer");

            // Add the update handler
            observer.UpdateEvent += new ObserverUpdateHandler(ObserverUpdateEvent);

            // Register at the observer.
            observer.Register(ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep);
            observer.Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);
            observer.Register(ExpTreeSubjectNode.Instance.SelectedElementID);
            observer.Register(MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex);
            observer.Register(GISTSubjectNode.Instance.ParticleIntensityBinsize);
            observer.Register(GISTSubjectNode.Instance.EventsPerFrameAverage);
            observer.Register(chartEntries.ChartRangeSelection);
            

            // create the diagram ArrayList
            diagram = new ArrayList();

            

            // Create the right results container.
            IList containerList = new ArrayList();
            containerList.Add("Data");
            // Replaces the "Diagrams" container reference, so the graph result built below lives
            // in the "Data" container.
            results = resultsCollection.CreateQuantificationResults(containerList);
            results.Name = chartTitle;

            dataName = "Data";

            // The first graph is built from whatever GISTStatisticsBuffer holds at this moment.
            UpdateDiagramGraph();

            // No range exists yet, so the range figures start as copies of the totals that the
            // histogram calculation just published.
            if (useHistogram)
                CalculateValuesInRange(null);
        }


        public void Dispose() {
            SubjectManager.Update();
            
            this.results.Dispose();

            if (graphResult != null)
                graphResult.Dispose();
            graphResult = null;

            observer.Dispose();
        }


        private void ObserverUpdateEvent(Object source, EventArgs e)
        {
			//if its experiment device barcode scan (selected element id = image !)
			//or start of experiment (scan start = true) and segment scan mode series
			//or we have a changing GIST step (i.e. experiment start phase or stop )

            bool bExpNodeIDChanged = observer.HasEntryChanged(ExpTreeSubjectNode.Instance.SelectedElementID);
            // True only while the scan state is Idle.
            bool bScanStart = HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Value == (int) TCSLIB.EScanState.Idle;
            bool bGISTStepChanged= observer.HasEntryChanged(HWServerConnection.ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep);
            bool bRangeChanged = observer.HasEntryChanged(chartEntries.ChartRangeSelection);

            if ((bScanStart && bExpNodeIDChanged) || bGISTStepChanged)
			{
                // The buffer is reloaded only on these triggers and only when the GIST step value
                // is 4, which the code marks as acquisition.
                if (HWServerConnection.ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep.Value == 4) // acquisition
                {
                    GISTStatisticsBuffer.Instance.RefreshDataFromContainer();
                    UpdateDiagramGraph();
                    // UpdateDiagramGraph has just set minX and maxX, so the axis limits match the
                    // freshly loaded data.
                    chartDims.GlobalXMax = chartDims.ViewXMax = maxX;
                    chartDims.GlobalXMin = chartDims.ViewXMin = minX;
                    chartEntries.GlobalChartDimensionEntry.Value = chartDims;
                }

            }

			//here the calculation of the photon distribution happens
            if (useHistogram && (bRangeChanged || (bScanStart && bExpNodeIDChanged) || bGISTStepChanged))
			{
                // ChartRangeSelection holds TwoValues intervals. An empty list makes
                // CalculateValuesInRange fall back to the totals.
                ArrayList rangeArray = (ArrayList) chartEntries.ChartRangeSelection.Get();

                CalculateValuesInRange(rangeArray);
			}

            // Changing the averaging window or the bin size only rebuilds the graph from the
            // buffered data, with no reload and no rescaling.
            if (observer.HasEntryChanged(GISTSubjectNode.Instance.EventsPerFrameAverage) || 
                observer.HasEntryChanged(GISTSubjectNode.Instance.ParticleIntensityBinsize))
            {
                UpdateDiagramGraph();
			}
        }

        private void UpdateDiagramGraph()
        {
            results.SetMaximalPossibleValue("GSD", 0.0);

            Hashtable table1 = new Hashtable();
            table1.Add("Data", dataName);

            if (graphResult == null)
            {
                graphResult = results.CreateResultObject(table1, "GSD");
                graphResult.SetSelectorColor("Data",graphColor);
            }

            // Each diagram point's X becomes an axis entry and its Y the graph value at the same
            // index, so the axis and the graph stay index-aligned.
            Axis axis = new Axis {Unit = axisXLabel};
            Graph graphResultSum = new Graph(axis) {Unit = axisYLabel};

            if (useHistogram) 
                CalculateHistogram();
            else
                CalculateDiagram();

            uint iCount = 0;

            foreach (System.Drawing.PointF pointF in diagram)
            {
                axis.Add(pointF.X);
                GraphValue graphValue = default(GraphValue);
                graphValue.AxisIndex = iCount;
                graphValue.Value = pointF.Y;

                graphResultSum.Add(graphValue);

                iCount++;
            }

            graphResult.Object = graphResultSum;

        }

        //the trace or photons per frame a function of time
        private void CalculateDiagram() 
        {
            diagram.Clear();

            if ( GISTStatisticsBuffer.Instance.EventsPerFrame.Count <= 0)
                return;


            // Averages consecutive groups of EventsPerFrameAverage points. Example: with 3 and X
            // values 1 to 7, the groups 1–3, 4–6 and 7 give points at X 2, 5 and 7. The final
            // partial group is added after the loop.
            int iCount = 0;
            double sumX = 0;
            double sumY = 0;

            int iFrameCount = GUISubject.SubjectNodes.GISTSubjectNode.Instance.EventsPerFrameAverage.Value;

            for (int i = 0; i < GISTStatisticsBuffer.Instance.EventsPerFrame.Count; i++)
            {
                // calculate the diagram values...
                System.Drawing.PointF point = GISTStatisticsBuffer.Instance.EventsPerFrame[i];



                if (iFrameCount > iCount)
                {
                    sumX += point.X;
                    sumY += point.Y;
                    iCount++;
                }
                else
                {
                    diagram.Add(new System.Drawing.PointF((float)(sumX / iCount), (float)(sumY / iCount)));
                    iCount = 1;
                    sumX = point.X;
                    sumY = point.Y;
                }

                // minX and maxX take the first and last raw X values, not the averaged ones.
                if (i == 0)
                    minX = point.X;
                if (i == GISTStatisticsBuffer.Instance.EventsPerFrame.Count - 1)
                    maxX = point.X;
            }

            diagram.Add(new System.Drawing.PointF((float)(sumX / iCount), (float)(sumY / iCount)));
            
        }

        // the distribution of photons per time bin(particle)
        private void CalculateHistogram() 
        {
            double dBinSize = GUISubject.SubjectNodes.GISTSubjectNode.Instance.ParticleIntensityBinsize.Value;

            diagram.Clear();

            if (GISTStatisticsBuffer.Instance.SortedPhotonCountColumn.Count <= 0 || dBinSize <= 0)
                return;
            

            // Bins start at 0, or at the element at index 0 when that element is negative.
            double dXStart = 0.0;

            if (GISTStatisticsBuffer.Instance.SortedPhotonCountColumn[0] < 0)
                dXStart = GISTStatisticsBuffer.Instance.SortedPhotonCountColumn[0];

            // Summing value times 1/count over every element gives the mean of the whole column,
            // which is published as PhotonAverageInTotal.
            double dFraction = 1.0 / GISTStatisticsBuffer.Instance.SortedPhotonCountColumn.Count;
            double dX = 0.0;
            double dXPhotonsPerParticle = dXStart;
            int iCountPhotonsPerParticle = 0;

            int i = 0;

            // Each point is labelled with its bin's upper edge and counts the values below that
            // edge since the previous edge. A value equal to an edge falls into the next bin.
            // Example: bin size 2 and values 1, 1, 3 give (0,0), (2,2), (4,1).
            while (i < GISTStatisticsBuffer.Instance.SortedPhotonCountColumn.Count)
            {
                if (GISTStatisticsBuffer.Instance.SortedPhotonCountColumn[i] < dXStart)
                {
                    dX += GISTStatisticsBuffer.Instance.SortedPhotonCountColumn[i] * dFraction;
                    i++;
                    iCountPhotonsPerParticle++;
                }
                else
                {
                    PointF point = new PointF((float)dXStart, (float)iCountPhotonsPerParticle);
                    diagram.Add(point);
                    dXStart += dBinSize;
                    iCountPhotonsPerParticle = 0;
                }
            }
            // The bin of the largest values is closed by no larger value, so it is emitted here.
            diagram.Add(new PointF((float)dXStart, (float)iCountPhotonsPerParticle));

            GUISubject.SubjectNodes.GISTSubjectNode.Instance.TotalEventCount.Set(GISTStatisticsBuffer.Instance.SortedPhotonCountColumn.Count);
            GUISubject.SubjectNodes.GISTSubjectNode.Instance.PhotonAverageInTotal.Set(dX);

            // maxX is the last emitted edge and minX the starting edge, which together give the
            // chart's X extent.
            maxX = dXStart;
            minX = dXPhotonsPerParticle;
        }


        /// <summary>
        /// Averages the values that fall in any selected half-open interval [val1, val2) and
        /// publishes the count and mean. A value inside two overlapping ranges is counted twice.
        /// Example: ranges [0,2) and [2,5) with values 1, 3, 6 give count 2 and average 2.
        /// </summary>
        private static void CalculateValuesInRange(ArrayList aRanges)
        {
            // With an empty buffer, the published range figures are left untouched.
            if (GISTStatisticsBuffer.Instance.SortedPhotonCountColumn.Count <= 0)
                return;

            if (aRanges != null && aRanges.Count > 0)
            {
                double dValue = 0.0;
                int iCount = 0;

                for (int j = 0; j < GISTStatisticsBuffer.Instance.SortedPhotonCountColumn.Count; j++)
                {
                    double dX = GISTStatisticsBuffer.Instance.SortedPhotonCountColumn[j];

                    for (int k = 0; k < aRanges.Count; k++)
                    {
                        TwoValues twoValues = (TwoValues)aRanges[k];

                        if (dX >= twoValues.val1 && dX < twoValues.val2)
                        {
                            dValue += dX;
                            iCount++;
                        }
                    }
                }

                // When no value is in range, the count is 0 and the average is set to 0 instead of
                // dividing by zero.
                if (iCount > 0)
                {
                    dValue /= iCount;
                }
                else
                {
                    dValue = 0.0;
                }

                GUISubject.SubjectNodes.GISTSubjectNode.Instance.RangeEventCount.Set(iCount);
                GUISubject.SubjectNodes.GISTSubjectNode.Instance.PhotonAverageInRange.Set(dValue);

            }
            else
            {
                // Without ranges, the range figures mirror the totals last published by
                // CalculateHistogram.
                int totalEventCount = (int)GUISubject.SubjectNodes.GISTSubjectNode.Instance.TotalEventCount.Get();
                double photonAverageInTotal= (double)GUISubject.SubjectNodes.GISTSubjectNode.Instance.PhotonAverageInTotal.Get();
                GUISubject.SubjectNodes.GISTSubjectNode.Instance.RangeEventCount.Set(totalEventCount);
                GUISubject.SubjectNodes.GISTSubjectNode.Instance.PhotonAverageInRange.Set(photonAverageInTotal);
               
            }
        }
    }
}
