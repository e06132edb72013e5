/*
 * Turns a single FRAP intensity graph into a table result holding pre-bleach and post-bleach
 * summary values, and keeps that table current. The constructor registers an observer on the
 * graph's result object and runs Update once. Later changes to that result object rerun Update,
 * which rebuilds, replaces or disposes the table. Dispose releases both the observer and any table
 * created.
 */
using System;
using CommonDataStructures;
using CommonDataStructures.Attachments;
using GUILogic.Wizard.FRAPWizard;
using Quantification;
using SoftwarePatterns;

namespace GUILogic.Wizard.FRAPXTWizard
{
    public class FRAPXTCalculatorSingleGraphAnalyse : IDisposable
    {
        private readonly IObserver observer;
        private readonly ResultObject graphResultObject;
        private readonly QuantificationResults results;
        /// <summary>
        /// Created on the first successful analysis and reused afterwards. It is disposed and set
        /// to null whenever the graph is missing or has no post-bleach point.
        /// </summary>
        private ResultObject tableResult;

        public FRAPXTCalculatorSingleGraphAnalyse(QuantificationResults resultsVal, ResultObject graphResultObjectVal)
        {
            results = resultsVal;
            graphResultObject = graphResultObjectVal;
            observer = SubjectManager.CreateObserver(GetType().ToString());
            observer.UpdateEvent += ObserverUpdateEvent;
            observer.Register(graphResultObjectVal.SubjectEntry);
            Update();
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (observer != null)
                observer.Dispose();
            if (tableResult != null)
                tableResult.Dispose();
        }

        #endregion

        private void ObserverUpdateEvent(object source, EventArgs e)
        {
            Update();
        }

        /// <summary>
        /// Any exception from the analysis is caught and written to the debug tracer, so a failure
        /// leaves the previous table in place.
        /// </summary>
        private void Update()
        {
            try
            {
                if (graphResultObject == null)
                    return;
                var graph = graphResultObject.Object as IGraph;
                if (graph == null)
                {
                    if (tableResult != null)
                        tableResult.Dispose();
                    tableResult = null;
                    return;
                }
                uint total = graph.Count;
                double preData = 0;
                double preCount = 0;
                bool takeoutData = false;
                bool foundPost = false;
                double firstPostVal = 0;
                double lastPreVal = 0;
                var attachment =
                    graph.Axis.GetAttachment("DoNotEvaluate") as DoNotEvaluateAttachment;
        
                // Without a DoNotEvaluate attachment both limits sit past the last axis index.
                // Then only a point flagged PauseAfter can end the pre phase, and every point
                // before it counts as pre-bleach.
                int loopStart = (int) (graph.Axis.Count + 1);
                int takeoutLoop = (int)graph.Axis.Count + 1;
                if (attachment != null)
                {
                    // Example: StartPos 3 and NumberOfFrames 2 average the points at axis 0 to 2,
                    // skip axes 3 and 4, and take the point at axis 5 as the first post value.
                    takeoutLoop = attachment.StartPos;
                    loopStart = attachment.StartPos + attachment.NumberOfFrames;
                }

                double altValue = 0;
                for (uint i = 0; i < total; i++)
                {
                    bool isAlt = false;
                    int nextAxisIndex = (int) graph[i].AxisIndex;
                    PhysicalGraphValue data = graph.GetPhysValAt(i);
                    if (!takeoutData && (nextAxisIndex == loopStart))
                    {
                        takeoutData = true;
                        if (attachment != null)
                            isAlt = attachment.IsSequential;
                    }
                    if (!takeoutData)
                    {
                        if (nextAxisIndex < takeoutLoop)
                        {
                            lastPreVal = data.Value;
                            preData += data.Value;
                            preCount ++;
                        }
                    }
                    else
                    {
                        firstPostVal = isAlt ? altValue : data.Value;
                        foundPost = true;
                        break;
                    }
                    // The flagged point itself was already counted as pre, and the next point in
                    // the loop becomes the first post value.
                    if (data.PauseAfter)
                        takeoutData = true;
                    // Keeps the previous point's value for the sequential case above.
                    altValue = data.Value;
                }
                if (foundPost)
                {
                    var fretSe = new FRAPTable();
                    // If no point was counted before the post point, preCount is 0 and Pre becomes
                    // NaN.
                    fretSe.Pre.SetDouble(preData / preCount, "");
                    // FirstPre and LastPost are read from the graph's own point values, while Pre,
                    // LastPre and FirstPost come from GetPhysValAt.
                    fretSe.FirstPre.SetDouble(graph[0].Value, "");
                    fretSe.LastPre.SetDouble(lastPreVal, "");
                    fretSe.FirstPost.SetDouble(firstPostVal, "");
                    fretSe.LastPost.SetDouble(graph[graph.Count - 1].Value, "");
                    if (tableResult == null)
                    {
                        tableResult = results.CreateResultObject(graphResultObject.SelectorMap, "FRAP");
                    }
                    tableResult.Object = fretSe;
                    SubjectManager.Update();
                }
                else
                {
                    if (tableResult != null)
                        tableResult.Dispose();
                    tableResult = null;
                }
                SubjectManager.Update();
            }
            catch (Exception ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
        }
    }
}
