using System;
using System.Collections;
using CommonDataStructures.ROIs;
using GUISubject.SubjectNodes;
using TaldeVel;
using Quantification;

namespace GUILogic.Wizard.FRETSE
{
    /// <summary>
    /// Berechnungsklasse für FRET sensitized emission. Sie verwaltet alle benötigten Unterrechner und deren Paramater und das ResultSet.
    /// </summary>
    public class FRETSECalculator : IDisposable
    {
        #region memberVars

        private readonly QuantificationResults results;

        private QuantificationResults sourceResults;
        private readonly FRETSESingleFrameCalculator fretseSingleFramecalculator;
        private Hashtable roiCalculators = new Hashtable();
        private SoftwarePatterns.IObserver observer;

        /// <summary>
        /// Einstellungen für den FRET SE Rechenvorgang
        /// </summary>
        readonly FRETSESubjectNode fretseData;

        /// <summary>
        /// Die Menge der QuantificationResult Sets
        /// </summary>
        readonly QuantificationResultsCollection resultsCollection;
        #endregion memberVars

        #region construction
        /// <summary>
        /// Konstuktor, Rechen- und Resultobjetkte werden erzeugt.
        /// </summary>
        /// <param name="resourceInfoDataVal"></param>
        /// <param name="resultsCollectionVal"></param>
        /// <param name="fretseDataVal"></param>
        public FRETSECalculator(CalculatorSourceData resourceInfoDataVal, QuantificationResultsCollection resultsCollectionVal, FRETSESubjectNode fretseDataVal)
        {
            this.resultsCollection = resultsCollectionVal;
            this.sourceResults = this.resultsCollection.GetResults(this.resultsCollection.MainQuantResultID);

            ArrayList dimList = new ArrayList { "ROIs" };
            // The result set has one dimension, "ROIs", so each per-ROI calculator writes into its
            // own slice of the same table.
            this.results = this.resultsCollection.CreateQuantificationResults(dimList);
            this.results.Name = "FRET SE";
            this.fretseData = fretseDataVal;

            // The observer watches the source results, so any change there rebuilds the per-ROI
            // calculators through Update.
            this.observer = SoftwarePatterns.SubjectManager.CreateObserver(this.GetType().ToString());
            this.observer.Register(this.sourceResults.SubjectEntry);
            this.observer.UpdateEvent += this.ObserverUpdateEvent;

            this.fretseSingleFramecalculator = new FRETSESingleFrameCalculator(resourceInfoDataVal, this.results, this.fretseData);

            // Update runs once here so calculators exist for the ROIs already present, before any
            // change notification arrives.
            this.Update();    
        }
        #endregion construction

        #region destruction, deconstruction, index

        /// <summary>
        /// Unterrechner werden released. ResultSets werden released, die Erzeugung der QuantificationResults veranlassen.
        /// </summary>
        public void Dispose()
        {
            this.sourceResults = null;
            this.results.Dispose();

            // Each per-ROI calculator is disposed before the table is cleared; clearing alone
            // would leave them alive.
            foreach (FRETSESingleROICalculator singleRoiCalculator in this.roiCalculators.Values)
            {
                singleRoiCalculator.Dispose();
            }
            this.roiCalculators.Clear();

            if (this.observer != null)
            {
                this.observer.Dispose();
            }
            this.observer = null;
            
            this.fretseSingleFramecalculator.Dispose();
        }
        #endregion destruction, deconstruction, index

        #region eventHandling
        /// <summary>
        /// Verarbeitungsusammenfassung, muss in der übergeordneten Klasse so aufgerufen werden.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void ObserverUpdateEvent(object source, EventArgs e)
        {
            this.Update();
        }
        
        /// <summary>
        /// Möglichkeiten des Dimensionsselektors für ROIs neu einlesen, neue Rechenobjekte erzeugen, veraltete Rechenobjkte zerstören. Quasi eine Verarbeitungsusammenfassung.
        /// </summary>
        void Update()
        {
            // One calculator is built per selector value of the "ROIs" dimension; an empty list
            // leaves the table empty.
            System.Collections.ArrayList dimPoss = this.sourceResults.GetSelectorPossibilities("ROIs");

            // The old table is swapped out first and only disposed after the new calculators
            // exist, so results are never left without calculators midway.
            System.Collections.Hashtable oldRoiCalculators = this.roiCalculators;
            this.roiCalculators = new System.Collections.Hashtable();

            foreach (string dimVal in dimPoss)
            {
                // Hashtable.Add throws on a duplicate key, so the selector values are expected to
                // be unique.
                this.roiCalculators.Add(dimVal, new FRETSESingleROICalculator(this.sourceResults, this.results, this.fretseData, dimVal));
            }
            
            // alte Calculatoren freigeben
            foreach(FRETSESingleROICalculator oldFretCalc in oldRoiCalculators.Values)
            {
                oldFretCalc.Dispose();
            }

            oldRoiCalculators.Clear();
        }
        #endregion eventHandling
    }
}
