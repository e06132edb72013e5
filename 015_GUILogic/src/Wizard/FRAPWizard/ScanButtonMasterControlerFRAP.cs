using GUILogic.ScanButton;
using GUISubject.SubjectNodes;
using HWServerConnection;
using TCSLIB;

namespace GUILogic.Wizard.FRAPWizard
{
    /// <summary>
    /// Provides the logic master instance for the fRAP Wizard ScanButton subject.
    /// The master interprets the values from the different servers and maps the value to
    /// a null-terminating structure ScanButtons which are defined in GUISubject.SubjectNodes.ScanButtonSubject.
    /// </summary>
    public class ScanButtonMasterControlerFRAP : ScanButtonMasterControlerNormal
    {
        protected override void RegisterMaster()
        {
            base.RegisterMaster();
            Register(ServerStateNode_Root.Instance.Acquire.FRAP.CurrentFRAPStep);
        }

        protected override void CreateControlers(ScanButtonsSubjectNode node)
        {
            base.CreateControlers(node);
            // Start Series is replaced after the base controllers are created, so this experiment
            // controller overrides the normal series button.
            var myControler = new ScanButtonControlerAtlStartCurrentJob(node.StartSeriesNode, "Run Experiment", "Stop Experiment");
            // The button is shown only in the FRAP_ShowFRAPRegionTC step.
            myControler.AdditionalVisibleRule = ShowRunExperiment;
            StartSeries = myControler;
        }

        static bool ShowRunExperiment()
        {
            var step = (EFRAPStep)ServerStateNode_Root.Instance.Acquire.FRAP.CurrentFRAPStep.Value;
            return step == EFRAPStep.FRAP_ShowFRAPRegionTC;
        }
    }
}
