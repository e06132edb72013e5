/*
 * Keeps one FRAPCalculatorSingleGraphAnalyse, from the FRAP wizard, for each ROI whose "Stack
 * Profile" result in the main quantification results holds a graph. It reconciles that set each
 * time the observed subject entry reports a change. Update moves existing analysers into a fresh
 * table by ROI ID, creates analysers for new ROIs and disposes those whose ROI disappeared.
 * Dispose releases all analysers and then the observer.
 */
using System;
using System.Collections;
using CommonDataStructures;
using Quantification;
using SoftwarePatterns;

namespace GUILogic.Wizard.FRAPXTWizard
{
    public class FRAPXTCalculator : IDisposable
    {
        private readonly QuantificationResults sourceResults;
        private readonly IObserver observer;
        private readonly QuantificationResultsCollection resultsCollection;

        private Hashtable roiCalculators = new Hashtable();

        public FRAPXTCalculator(QuantificationResultsCollection resultsCollectionVal)
        {
            resultsCollection = resultsCollectionVal;
            sourceResults = (QuantificationResults) resultsCollection.GetResults(resultsCollection.MainQuantResultID);

            observer = SubjectManager.CreateObserver(GetType().ToString());
            observer.Register(sourceResults.SubjectEntry);
            // Here the handler is attached before the first Update call, which is the reverse of
            // the order CalculatorFRAP uses.
            observer.UpdateEvent += ObserverUpdateEvent;

            Update();
        }

        public void Dispose()
        {
            // Every analyser still held is disposed, because the table owns them.
            foreach (GUILogic.Wizard.FRAPWizard.FRAPCalculatorSingleGraphAnalyse calculator in roiCalculators.Values)
            {
                calculator.Dispose();
            }
            roiCalculators.Clear();

            if (observer != null)
                observer.Dispose();
        }

        private void ObserverUpdateEvent(object source, EventArgs e)
        {
            Update();
        }

        private void Update()
        {
            try
            {
                // Store frap calculators created in earlier runs in new hashtable:
                Hashtable oldCalculators = roiCalculators;
                // The swap means anything left in oldCalculators after the loop belongs to a ROI
                // that is no longer in the results.
                roiCalculators = new Hashtable();

                System.Collections.ArrayList resObjColl = sourceResults.GetAllResultObjects();

                foreach (ResultObject ro in resObjColl)
                {
                    // Results from other calculators, and stack profiles whose object is not a
                    // graph, get no analyser.
                    if (ro.CalculatorName != "Stack Profile")
                        continue;

                    IGraph graph = ro.Object as IGraph;
                    if (graph == null)
                        continue;

                    ulong roiId = ro.SubjectEntry.ID;

                    // The key is the result's subject-entry ID, so a ROI keeps the same analyser
                    // across passes for as long as its result exists.
                    if (oldCalculators.Contains(roiId))
                    {
                        // Obtain already existing frap calculator:
                        roiCalculators.Add(roiId, oldCalculators[roiId]);
                        oldCalculators.Remove(roiId);
                    }
                    else
                    {
                        // Create a frap calculator for the current roi:
                        roiCalculators.Add(roiId, new GUILogic.Wizard.FRAPWizard.FRAPCalculatorSingleGraphAnalyse(sourceResults, ro));
                    }
                }

                //Remaining oldCalculators can be deleted:
                foreach (GUILogic.Wizard.FRAPWizard.FRAPCalculatorSingleGraphAnalyse calculator in oldCalculators.Values)
                {
                    calculator.Dispose();
                }
                oldCalculators.Clear();
            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed. Hashtable.Add, for example, throws on a
                // duplicate ROI ID.
                DebugTracer dt = new DebugTracer();
                dt.Write(ex);
                dt.Trace();
            }
            // Reached after both a successful pass and a failed one.
            observer.Update();
        }
    }
}
