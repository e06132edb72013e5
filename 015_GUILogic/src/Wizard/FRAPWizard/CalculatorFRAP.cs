/*
 * Keeps one FRAPCalculatorSingleGraphAnalyse for each ROI that has a "Stack Profile" graph in the
 * main quantification results. It rebuilds that set whenever the observed results change. The
 * constructor fetches the main results, registers an observer on their subject entry, runs a first
 * Update and only then subscribes to updates. Each Update reuses analysers by ROI ID, creates
 * missing ones and disposes the rest. Dispose releases every remaining analyser and the observer.
 */
using System;
using System.Collections;
using CommonDataStructures;
using Quantification;
using SoftwarePatterns;

namespace GUILogic.Wizard.FRAPWizard
{
    public class CalculatorFRAP : IDisposable
    {
        private readonly QuantificationResults sourceResults;
        private readonly IObserver observer;
        private readonly QuantificationResultsCollection resultsCollection;

        /// <summary>
        /// Maps a ROI's subject-entry ID (a boxed ulong) to its analyser; each Update pass replaces
        /// the whole table.
        /// </summary>
        private Hashtable roiCalculators = new Hashtable();

        public CalculatorFRAP(QuantificationResultsCollection resultsCollectionVal)
        {
            resultsCollection = resultsCollectionVal;
            // Only this main result set is read; the cast assumes GetResults returns
            // QuantificationResults for the main ID.
            sourceResults = (QuantificationResults) resultsCollection.GetResults(resultsCollection.MainQuantResultID);

            observer = SubjectManager.CreateObserver(GetType().ToString());
            observer.Register(sourceResults.SubjectEntry);

            // Subscribed only after the first pass: the analysers it creates update the subject
            // manager, which would otherwise re-enter Update while the first pass adds them.
            Update();
            observer.UpdateEvent += ObserverUpdateEvent;
        }

        public void Dispose()
        {
            foreach (FRAPCalculatorSingleGraphAnalyse calculator in roiCalculators.Values)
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
                // Rebuilding into a fresh table leaves every ROI not seen in this pass in
                // oldCalculators, where it is disposed below. For example, with ROIs 4 and 7 known
                // and results now holding 7 and 9, 7 is moved over, 9 is created and 4 is
                // disposed.
                roiCalculators = new Hashtable();

                System.Collections.ArrayList resObjColl = sourceResults.GetAllResultObjects();

                foreach (ResultObject ro in resObjColl)
                {
                    // Only stack profile results whose object is a graph get an analyser; all
                    // other results are skipped.
                    if (ro.CalculatorName != "Stack Profile")
                        continue;

                    IGraph graph = ro.Object as IGraph;
                    if (graph == null)
                        continue;

                    ulong roiId = ro.SubjectEntry.ID;

                    if (oldCalculators.Contains(roiId))
                    {
                        // Obtain already existing frap calculator:
                        roiCalculators.Add(roiId, oldCalculators[roiId]);
                        oldCalculators.Remove(roiId);
                    }
                    else
                    {
                        // Create a frap calculator for the current roi:
                        roiCalculators.Add(roiId, new FRAPCalculatorSingleGraphAnalyse(sourceResults, ro));
                    }
                }
                
                //Remaining oldCalculators can be deleted:
                foreach (FRAPCalculatorSingleGraphAnalyse calculator in oldCalculators.Values)
                {
                    calculator.Dispose();
                }
                oldCalculators.Clear();
            }
            catch (Exception ex)
            {
                // Failures are only traced. A duplicate ROI ID, for instance, makes Hashtable.Add
                // throw and ends the pass here.
                DebugTracer dt = new DebugTracer();
                dt.Write(ex);
                dt.Trace();
            }
            // Runs whether or not the pass above threw.
            observer.Update();
        }
    }
}
