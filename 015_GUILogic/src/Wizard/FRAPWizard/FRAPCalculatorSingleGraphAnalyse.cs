/*
 * Derives a FRAP summary table from one observed graph result and keeps it in step with that
 * graph. The constructor registers an observer on the graph's subject entry and computes the table
 * once, and each later notification reruns Update. Update splits the graph points into a pre part
 * and a post part, using the DoNotEvaluate attachment and PauseAfter flags, and writes the pre
 * mean plus the first and last pre and post values into a FRAPTable result object. When there is
 * no graph or no post point, the table result is disposed; Dispose releases the observer and the
 * table.
 */
using CommonDataStructures;
using Quantification;
using SoftwarePatterns;
using ResLibrary;

namespace GUILogic.Wizard.FRAPWizard {

    public class FRAPCalculatorSingleGraphAnalyse : System.IDisposable {
        private readonly IObserver observer;
        private readonly ResultObject graphResultObject;
        private readonly QuantificationResults results;

        private ResultObject tableResult;


        public FRAPCalculatorSingleGraphAnalyse(QuantificationResults resultsVal, ResultObject graphResultObjectVal) {
            results = resultsVal;
            graphResultObject = graphResultObjectVal;

            // FRAPCalc observer
            observer = SubjectManager.CreateObserver(GetType().ToString());
            observer.UpdateEvent += new ObserverUpdateHandler(ObserverUpdateEvent);
            // Register at the observer.
            observer.Register(graphResultObjectVal.SubjectEntry);

            // Computing here means the table exists before the first notification arrives.
            Update();
        }

        public void Dispose() {
            if (observer != null)
                observer.Dispose();

            if (tableResult != null)
                tableResult.Dispose();
        }

        void ObserverUpdateEvent(object source, System.EventArgs e) {
            Update();
        }


        void Update() {
            try {
                if (graphResultObject == null)
                    return;

                IGraph graph = graphResultObject.Object as IGraph;

                if (graph == null) {
                    if (tableResult != null)
                        tableResult.Dispose();
                    tableResult = null;

                    return;
                }

                uint count = graph.Count;
                double preSum = 0;
                double preCount = 0;

                bool recoveredFound = false;

                bool doPost = false;
                double firstPost = 0;
                double lastPre = 0;

                CommonDataStructures.Attachments.DoNotEvaluateAttachment attachment =
                    graph.Axis.GetAttachment("DoNotEvaluate") as CommonDataStructures.Attachments.DoNotEvaluateAttachment;

                // Without the attachment, both bounds lie past the last axis index. Every point
                // then counts as pre, and the post part can begin only after a PauseAfter point.
                int valStart = (int)graph.Axis.Count + 1;
                int valStop = (int)graph.Axis.Count + 1;

                // Example: StartPos 5 and NumberOfFrames 3 give pre indices 0 to 4, skip indices 5
                // to 7 (they only update lastValue), and start the post part at index 8.
                if (attachment != null) {
                    valStop = attachment.StartPos;
                    valStart = attachment.StartPos + attachment.NumberOfFrames;
                }



                double lastValue = 0;

                for (uint i = 0; i < count; i++) {
                    bool isSequential = false;
                    int index = (int)graph[i].AxisIndex;

                    PhysicalGraphValue entry = graph.GetPhysValAt(i);

                    // IsSequential makes the first post value the value of the point just before
                    // it, which is held in lastValue; in the example above that is index 7.
                    if (!recoveredFound && index == valStart) {
                        recoveredFound = true;
                        if (attachment != null)
                            isSequential = attachment.IsSequential;
                    }

                    if (!recoveredFound) {
                        if (index < valStop) {
                            lastPre = entry.Value;
                            preSum += entry.Value;
                            preCount++;
                        }
                    }
                    else {
                        firstPost = isSequential ? lastValue : entry.Value;
                        doPost = true;
                        break;
                    }

                    // A PauseAfter point ends the pre part, and the next point becomes the first
                    // post value. IsSequential is not applied in that case.
                    if (entry.PauseAfter)
                        recoveredFound = true;

                    lastValue = entry.Value;
                }

                if (doPost) {
                    FRAPTable table = new FRAPTable();
                    
                    table.Pre.SetDouble((preSum / preCount), "");
                    // FirstPre and LastPost come from the graph's first and last points, whatever
                    // the split.
                    table.FirstPre.SetDouble(graph[0].Value, "");
                    table.LastPre.SetDouble(lastPre, "");
                    table.FirstPost.SetDouble(firstPost, "");
                    table.LastPost.SetDouble(graph[graph.Count - 1].Value, "");

                    // The result object is created once and then reused, so later updates replace
                    // the table instead of adding new results.
                    if (tableResult == null)
                        tableResult = results.CreateResultObject(graphResultObject.SelectorMap, "FRAP");

                    tableResult.Object = table;

                    SubjectManager.Update();
                }
                else {
                    if (tableResult != null)
                        tableResult.Dispose();
                    tableResult = null;
                }
                SubjectManager.Update();
            }
            catch (System.Exception ex) {
                // Exceptions are traced and not rethrown, so a failing update does not propagate
                // out of the observer notification.
                DebugTracer debugTracer = new DebugTracer();
                debugTracer.Write(ex);
                debugTracer.Trace();
            }
        }
    }
}
