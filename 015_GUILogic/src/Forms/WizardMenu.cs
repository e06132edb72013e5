using System;
using System.Drawing;
using System.Windows.Forms;
using GUILogic.ScanButton;
using GUILogic.Wizard.FCS;
using GUILogic.Wizard.FLIMWizard;
using GUILogic.Wizard.FRAPWizard;
using GUILogic.Wizard.FRAPXTWizard;
using GUILogic.Wizard.FRETAB;
using GUILogic.Wizard.FRETSE;
using GUILogic.Wizard.GIST;
using GUISubject;
using Quantification;
using SoftwarePatterns;

namespace GUILogic.Forms
{
    /// <summary>
    /// One checkable entry per wizard. Choosing an entry puts the program into that wizard: its
    /// GUISubjectNode flag is set and its logic is created, which installs the wizard's scan
    /// buttons; the logic follows the wizard's step on the server node. Choosing the checked entry
    /// again leaves the wizard and gives the scan buttons back to the normal master controller.
    /// Where the logic calculates results, they are shown in a window of their own while the
    /// wizard runs.
    /// </summary>
    public class WizardMenu : ToolStripMenuItem
    {
        private ToolStripMenuItem currentItem;
        private IDisposable currentLogic;
        private WizardResults currentResults;

        public WizardMenu()
            : base("Wizards")
        {
            AddWizard("FCS", GUISubjectNode.Instance.IsFCSwizard, delegate { return new FCSLogic(); }, null);
            AddWizard("FLIM", GUISubjectNode.Instance.IsFFLIMwizard, delegate { return new FLIMLogic(); }, null);
            // FRAP and FRAP-XT analyse the stack profiles of the quantification (their recovery
            // curves) and FRET SE calculates on its image and ROIs; FRET AB has results of its own.
            AddWizard("FRAP", GUISubjectNode.Instance.IsFRAPwizard, delegate { return new FRAPLogic(); }, ShowStackProfiles);
            AddWizard("FRAP-XT", GUISubjectNode.Instance.IsFRAPXTwizard, delegate { return new FRAPXTLogic(); }, ShowStackProfiles);
            AddWizard("FRET AB", GUISubjectNode.Instance.IsFRETABwizard, delegate { return new FRETABLogic(); },
                delegate(IDisposable logic, WizardResults results) { results.AddTable(((FRETABLogic)logic).ResultsCollection); });
            AddWizard("FRET SE", GUISubjectNode.Instance.IsFRETSEwizard, delegate { return new FRETSELogic(); },
                delegate(IDisposable logic, WizardResults results) { results.AddTable(QuanificationLogic.Instance.StackProfileResults); });
            // GIST has no logic class of its own: its master controller is the whole of it. Its
            // diagrams are the photon distribution of the events (with a range to count in) and
            // the events per frame.
            AddWizard("GIST", null, delegate
            {
                ApplicationLogic.Instance.ScanButtonLogic.SetMasterControler(new GISTScanButtonMasterControler());
                return null;
            },
            delegate(IDisposable logic, WizardResults results)
            {
                GISTDiagramCalculator photons = new GISTDiagramCalculator(true, true, "Photon Distribution", Color.Green, "Photons", "Events");
                results.AddCharts(photons.ChartEntries, photons.ResultsCollection, photons);
                GISTDiagramCalculator events = new GISTDiagramCalculator(false, false, "Events per Frame", Color.Blue, "Frame", "Events");
                results.AddCharts(events.ChartEntries, events.ResultsCollection, events);
            });
        }

        private static void ShowStackProfiles(IDisposable logic, WizardResults results)
        {
            results.AddTable(QuanificationLogic.Instance.StackProfileResults);
            ChartSubjectEntries chartEntries = new ChartSubjectEntries("WizardProfiles");
            results.AddCharts(chartEntries, QuanificationLogic.Instance.StackProfileResults, chartEntries);
        }

        public bool IsInWizard
        {
            get { return currentItem != null; }
        }

        public ToolStripMenuItem AddWizard(string name, ITSubjectEntry<bool> flag, Func<IDisposable> createLogic,
            Action<IDisposable, WizardResults> showResults)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(name);
            item.Click += delegate
            {
                bool enter = item != currentItem;
                Leave();
                if (enter)
                {
                    currentItem = item;
                    item.Checked = true;
                    item.Tag = flag;
                    if (flag != null)
                        flag.Value = true;
                    currentLogic = createLogic();
                    if (showResults != null)
                    {
                        currentResults = new WizardResults(name);
                        showResults(currentLogic, currentResults);
                        // Kept above the main window that holds the menu.
                        currentResults.Show(Owner != null ? Owner.FindForm() : null);
                    }
                }
                SubjectManager.Update();
            };
            DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// Leaves the current wizard, if any.
        /// </summary>
        public void Leave()
        {
            if (currentItem == null)
                return;
            if (currentResults != null)
                currentResults.Dispose();
            currentResults = null;
            if (currentLogic != null)
                currentLogic.Dispose();
            currentLogic = null;
            ITSubjectEntry<bool> flag = currentItem.Tag as ITSubjectEntry<bool>;
            if (flag != null)
                flag.Value = false;
            currentItem.Checked = false;
            currentItem = null;
            ApplicationLogic.Instance.ScanButtonLogic.SetMasterControler(new ScanButtonMasterControlerNormal());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Leave();
            base.Dispose(disposing);
        }
    }
}
