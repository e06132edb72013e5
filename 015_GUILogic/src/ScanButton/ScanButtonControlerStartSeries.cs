/*
 * Drives the series start/stop scan button. Validate reads the shared scan state and the
 * pending-send flag to set the button's visibility, checked state, enabled state and localized
 * caption. DoStartCommand builds a start-acquiring command and runs it through DoIfScanIdle.
 */
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using ResLibrary;

using TCSLIB;

namespace GUILogic.ScanButton
{
	public class ScanButtonControlerStartSeries
		: ScanButtonControlerNormalScanButton
	{
		public ScanButtonControlerStartSeries(ScanButtonSubjectNode node) 
			: base(node, ObsoleteBeforScanStartEventArgs.EScanStartMode.Series)
		{
		}

		protected override void DoStartCommand(int currentDCObjectId, bool doNotLookForExperiment) {
		    new Command_StartAcquiring {
		        CurrentDCObjectID = currentDCObjectId,
		        DoNotLookForExperiment = doNotLookForExperiment
		    }.DoIfScanIdle();

		}

		public override void Validate(bool bAcquisitionAllowed) {
			EScanState scanState = (EScanState) ServerStateNode_Root.Instance.Acquire.ScanState.Value;
			bool bStart = scanState == EScanState.Running;
			bool bBusy = scanState == EScanState.Starting;
			bool bStop = scanState == EScanState.Stopping;

			bool bISendSomething = ScanStateChecker.Instance.SendChange.Value;

			this.SetVisible(true);
			this.Node.CheckedRW.Value = bStart;
			// The button stays disabled while a scan is starting or stopping, or while a state
			// change is still being sent, so a second click cannot overlap a pending transition.
			this.SetEnabled(bAcquisitionAllowed && !bBusy && !bStop && !bISendSomething);

			// While running, the checked button shows the Stop caption; in every other state it
			// shows Start.
			this.Node.TextRW.Value = ResLibrary.ResObj.Instance.GetString(bStart? "ID_ModuleScanButtons_Stop": "ID_ModuleScanButtons_Start");


		}

	}
}
