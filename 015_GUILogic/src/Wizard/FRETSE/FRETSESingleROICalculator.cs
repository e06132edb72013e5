/*
 * Builds a per-frame "FRET_SE" graph for one ROI from three channel profile graphs and recomputes
 * it whenever a background value, correction factor, calculation mode or channel graph changes.
 * The constructor registers the observer on the FRETSE settings, collects the ROI's "Stack
 * Profile" results (falling back to "OnlineStackProfile") keyed by channel, and runs a first
 * Update. Update feeds the first three channels, in key order, point by point into
 * FRETSEBaseCalculator. It writes the results into a result object that it creates once and
 * reuses.
 */
using System;
using System.Collections;
using System.Diagnostics;
using CommonDataStructures;
using GUISubject.SubjectNodes;
using Quantification;
using SoftwarePatterns;

namespace GUILogic.Wizard.FRETSE
{
    public class FRETSESingleROICalculator : IDisposable
    {
        private readonly QuantificationResults sourceResults;
        private QuantificationResults results;
        private readonly FRETSESubjectNode fretseData;
        private IObserver observer;

        private readonly string roiName;
        /// <summary>
        /// Sorted by the "Channels" selector value, so index 0, 1 and 2 are always the three lowest
        /// channel keys.
        /// </summary>
        private readonly SortedList channelGraphs = new SortedList();

        private ResultObject graphResult;
        private ResultObject tableResult;
        private readonly FRETSEBaseCalculator calcFRETSE;

        public FRETSESingleROICalculator(QuantificationResults sourceResultsVal, QuantificationResults resultsVal,
                                          FRETSESubjectNode fretseDataVal, string roiNameVal)
        {
            results = resultsVal;
            fretseData = fretseDataVal;
            sourceResults = sourceResultsVal;
            calcFRETSE = new FRETSEBaseCalculator(fretseData);
            roiName = roiNameVal;

            observer = SubjectManager.CreateObserver(GetType().ToString());
            observer.UpdateEvent += ObserverUpdateEvent;
            observer.Register(fretseData.BKValueChannel1);
            observer.Register(fretseData.BKValueChannel2);
            observer.Register(fretseData.BKValueChannel3);
            observer.Register(fretseData.FactorAlpha);
            observer.Register(fretseData.FactorBeta);
            observer.Register(fretseData.FactorGamma);
            observer.Register(fretseData.FactorDelta);
            observer.Register(fretseData.FRETCalculationMode);
            
            Hashtable ht = new Hashtable();
            ht.Add("ROIs", roiName);
            // The online profiles are used only when no stack profile exists for this ROI.
            ArrayList ral = sourceResults.Select(ht, "Stack Profile");
            if (ral.Count == 0)
            {
                ral = sourceResults.Select(ht, "OnlineStackProfile");
            }
            foreach (ResultObject ro in ral)
            {
                IGraph graph = ro.Object as IGraph;
                if (graph != null)
                {
                    // Assigning through the indexer overwrites an earlier entry with the same
                    // channel key, so the last one wins. Each graph is still registered, so any of
                    // them triggers Update.
                    channelGraphs[ro.SelectorMap["Channels"]] = ro;
                    observer.Register(ro.SubjectEntry);
                }
            }
            Update();
        }

        public void Dispose()
        {
            results = null;
            if (observer != null)
                observer.Dispose();
            observer = null;

            if (graphResult != null)
                graphResult.Dispose();
            graphResult = null;

            if (tableResult != null)
                tableResult.Dispose();
            tableResult = null;
        }

        private void ObserverUpdateEvent(object source, EventArgs e)
        {
            Update();
        }

        private void Update()
        {
            // Nothing is computed until at least three channels exist; any further channels are
            // ignored.
            if (channelGraphs.Count < 3)
                return;

            results.SetMaximalPossibleValue("FRET_SE", 0.0);

            ResultObject c1 = (ResultObject)channelGraphs.GetByIndex(0);
            ResultObject c2 = (ResultObject)channelGraphs.GetByIndex(1);
            ResultObject c3 = (ResultObject)channelGraphs.GetByIndex(2);

            IGraph bg = c1.Object as IGraph;
            IGraph sensorbg = c2.Object as IGraph;
            IGraph acceptorbg = c3.Object as IGraph;

            // A channel result's object may have stopped being a graph after construction. In that
            // case the output objects are dropped and are recreated on a later pass.
            if ((bg == null) || (sensorbg == null) || (acceptorbg == null))
            {
                if (graphResult != null)
                    graphResult.Dispose();
                graphResult = null;
                if (tableResult != null)
                    tableResult.Dispose();
                tableResult = null;
                return;
            }

            Hashtable selectorMap = new Hashtable();
            selectorMap.Add("ROIs", roiName);

            // Created once per instance and then reused. The ROI selector color is copied from the
            // first channel.
            if (graphResult == null)
            {
                graphResult = results.CreateResultObject(selectorMap, "FRET_SE");
                graphResult.SetSelectorColor("ROIs", c1.GetSelectorColor("ROIs"));
            }

            // Returning here leaves any graph from an earlier pass in place.
            if (bg.Axis != sensorbg.Axis)
                    // The axis must be the same for all channels
                return; // else the resulting graph has axis mismatch too

            if (bg.Axis != acceptorbg.Axis)
                    // The axis must be the same for all channels
                return; // else the resulting graph has axis mismatch too

            // A failed preparation is only traced, and the calculation still runs.
            if (!calcFRETSE.PrepareCalculation())
            {
                DebugTracer dt = new DebugTracer();
                dt.Write("PrepareCalculation fails in 'Update'!");
                dt.Trace();
            }

            // Only points that exist in all three graphs are used. With counts 10, 8 and 9, count
            // is 8.
            uint count = Math.Min(bg.Count, sensorbg.Count);
            count = Math.Min(count, acceptorbg.Count);

            Graph graph = new Graph(bg.Axis);
            graph.Label = "FRET SE";

            // find min + max result
            double min = 0;
            double max = 0;

            for (uint i = 0; i < count; i++)
            {
                double valueBackgroundCorrectedDonor = bg[i].Value;
                double valueBackgroundCorrectedSenor = sensorbg[i].Value;
                double valueBackgroundCorrectedAccepor = acceptorbg[i].Value;

                double fretse = calcFRETSE.CalcFRET(valueBackgroundCorrectedDonor, valueBackgroundCorrectedSenor, valueBackgroundCorrectedAccepor);
                
                // The first point seeds min and max. Values 0.2, 0.5 and 0.1 end as min 0.1 and
                // max 0.5.
                if (i == 0)
                {
                    // initial values of min + max
                    min = max = fretse;
                }
                else
                {
                    min = Math.Min(min, fretse);
                    max = Math.Max(max, fretse);
                }

                GraphValue value;
                // The point keeps the first channel's axis index, which the axis checks above tie
                // to the other two channels.
                value.AxisIndex = bg[i].AxisIndex;
                value.Value = fretse;

                graph.Add(value);
            }
            // The new graph replaces the previous object of the same result object.
            graphResult.Object = graph;
            
            // min and max are only written to the trace output.
            Trace.WriteLine(String.Format("Min: {0} Max: {1}", min, max));
        }
    }
}
