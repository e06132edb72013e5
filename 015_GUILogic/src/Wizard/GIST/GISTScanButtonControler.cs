/*
 * Provides the shared behaviour of GIST wizard scan buttons on top of the ATL start-current-job
 * controller, plus the Scan ROI button. The base constructor registers the ATL mode, the running
 * block and sequence, the GIST step and block IDs, and the scan state, so changes to any of them
 * reach the controller. Subclasses use GetRunningGISTBlockType to tell which GIST block runs.
 * SetGISTEnabled greys the button out during an active scan or a pending state change.
 * SetVisibleForSteps shows it only in manual ATL acquisition at chosen steps.
 */
using System;
using SoftwarePatterns;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using TCSLIB;

namespace GUILogic.Wizard.GIST
{
	public class GISTScanButtonControler : GUILogic.ScanButton.ScanButtonControlerAtlStartCurrentJob
	{
		#region constructor / destructor
		/// <summary>
		/// Protected, so only concrete GIST buttons supplying their own start and stop captions can
		/// be created.
		/// </summary>
		protected GISTScanButtonControler(ScanButtonSubjectNode node, string startText, string stopText)
			:base(node, startText, stopText)
		{
			Register(ServerStateNode_Root.Instance.Acquire.ATL.ATLMode);
			Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);
			Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequenceEntryChanged);
			Register(ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep);
			Register(ServerStateNode_Root.Instance.Acquire.GIST.PreviewBlockID);
			Register(ServerStateNode_Root.Instance.Acquire.GIST.AcquireBlockID);
			Register(ServerStateNode_Root.Instance.Acquire.GIST.PumpBlockID);
			Register(ServerStateNode_Root.Instance.Acquire.ScanState);
		}
		#endregion constructor / destructor

		protected enum ERunningGistBlock
		{
			ENone = 0,
			EPump,
			EAcquire,
			EPreview,
			EUnknown
		}

		/// <summary>
		/// A sequence element matches by the running block ID or by the running element ID, and its
		/// block ID is compared with the pump, acquire and preview IDs in that order. The loop does
		/// not stop at a match, so the last matching element decides. No match gives ENone, and a
		/// match with another block ID gives EUnknown.
		/// </summary>
		protected static ERunningGistBlock GetRunningGISTBlockType()
		{
			uint runningBlockID = ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Value;
			uint previewID = ServerStateNode_Root.Instance.Acquire.GIST.PreviewBlockID.Value;
			uint acquireID = ServerStateNode_Root.Instance.Acquire.GIST.AcquireBlockID.Value;
			uint pumpID = ServerStateNode_Root.Instance.Acquire.GIST.PumpBlockID.Value;

			ERunningGistBlock ret = ERunningGistBlock.ENone;
			foreach (ServerStateNode_ATL_SequenceBlockInfo sequenceElement in ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList)
			{
				bool bSelectedElement = (runningBlockID == sequenceElement.BlockID.Value) ||
					(sequenceElement.ElementID.Value == ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentRunningElementID.Value);
				if (bSelectedElement)
				{
					uint currentBlockID = sequenceElement.BlockID.Value;

					if (currentBlockID == pumpID)
						ret = ERunningGistBlock.EPump;
					else if (currentBlockID == acquireID)
						ret = ERunningGistBlock.EAcquire;
					else if (currentBlockID == previewID)
						ret = ERunningGistBlock.EPreview;
					else
						ret = ERunningGistBlock.EUnknown;
				}
			}
			return ret;
		}

		protected void SetGISTEnabled(bool bEnable)
		{
			EScanState scanState = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;
			bool scanActive = ((scanState == EScanState.EScanState_ScanBusy) || (scanState == EScanState.EScanState_ScanWaitConfirmation));
			bool stateChange = ScanStateChecker.Instance.SendChange.Value;

			// A busy scan, a scan waiting for confirmation or a pending state change disables the
			// button whatever bEnable says.
			SetEnabled((scanActive || stateChange) ? false:bEnable);
		}

		/// <summary>
		/// Visible only when the ATL mode is manual acquisition and the current GIST step is in
		/// steps; an empty list hides the button.
		/// </summary>
		protected void SetVisibleForSteps(System.Collections.Generic.IEnumerable<EGIST_Step> steps)
		{
			bool bVisible = Convert.ToBoolean(ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value == (uint)EATLMode.EAtlMode_ManualACQ);
			EGIST_Step currentStep = (EGIST_Step)ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep.Value;
		
			bool currentStepMatch = false;
			foreach (EGIST_Step step in steps)
			{
				currentStepMatch |= (step == currentStep);
			}
            
			SetVisible(bVisible ? currentStepMatch : false);
		}
	}
	
	public class GISTScanButtonControlerScanROI : GISTScanButtonControler
	{
		#region constructor / destructor
		public GISTScanButtonControlerScanROI(ScanButtonSubjectNode node)
			:base(node, "Scan ROI", "Stop")
		{
		}
		#endregion constructor / destructor

		/// <summary>
		/// Starts the preview block in ROI-scan mode for the element selected in the experiment
		/// tree.
		/// </summary>
		protected override void StartJob()
		{
			uint previewID = ServerStateNode_Root.Instance.Acquire.GIST.PreviewBlockID.Value;
			Command command = new Command_ATL_Block_StartGISTPreview()
			{
				CurrentDCObjectID = ExpTreeSubjectNode.Instance.SelectedElementID.Value,
				ID = previewID,
                bUseROIScan = true
			};
			command.PostDo();
		}
		
		public override void Validate(bool bAcquisitionAllowed)
		{
			ERunningGistBlock runningGistBlockType = GetRunningGISTBlockType();
			// The button shows its checked/stop state while the preview block is running.
			SetCheckedAndSetText(runningGistBlockType == ERunningGistBlock.EPreview);
			uint previewID = ServerStateNode_Root.Instance.Acquire.GIST.PreviewBlockID.Value;
			// A preview block ID of 0 disables the button.
			SetGISTEnabled(!(previewID == 0));
			

			// set button invisible for all other GIST operations
			EGIST_Step[] steps = new EGIST_Step[]{EGIST_Step.EGIST_STEP_ACQUIRE};
			SetVisibleForSteps(steps);
		}
	}
}
