/*
 * Extends the normal scan button master for the FRAP XT wizard. It also listens to the current
 * FRAP step. After the base creates its controllers, it replaces StartSeries with a Run/Stop
 * Experiment job button, and that button's extra visibility rule holds only in the acquiring step.
 */
using GUILogic.ScanButton;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;

using TCSLIB;

namespace GUILogic.Wizard.FRAPXTWizard
{
	public class ScanButtonMasterControlerFRAPXT
		: ScanButtonMasterControlerNormal 
	{
		protected override void RegisterMaster() {
			base.RegisterMaster();

			Register(ServerStateNode_Root.Instance.Acquire.FRAP_XT.CurrentFRAPStep);
		}

		protected override void CreateControlers(ScanButtonsSubjectNode node) {
			base.CreateControlers(node);

			ScanButtonControlerAtlStartCurrentJob b = new ScanButtonControlerAtlStartCurrentJob(node.StartSeriesNode, "Run Experiment", "Stop Experiment");
			b.AdditionalVisibleRule = ShowRunExperiment;

			this.StartSeries = b;
		}

		static bool ShowRunExperiment() {
			EFRAPStep stepType = (EFRAPStep) ServerStateNode_Root.Instance.Acquire.FRAP_XT.CurrentFRAPStep.Value;
			return (EFRAPStep.fsAcquiring == stepType);
		}
	}
}
