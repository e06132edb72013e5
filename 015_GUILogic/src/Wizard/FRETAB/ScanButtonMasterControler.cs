/*
 * Defines scan-button controllers for acquisition screens. Two wizard master controllers build the
 * standard button set and then replace the start-series and stop buttons with their own
 * controllers, adding visibility and enabled rules read from wizard step state. The other
 * controllers (start pattern, single capture, prepare, live, and a wizard acquire button) each
 * register the state nodes they depend on, turn a click into a command, and derive enabled,
 * visible, checked and text state in Validate from the server state tree. Most read shared
 * singletons (ServerStateNode_Root, ScanStateChecker, GUISubjectNode) instead of keeping their own
 * state.
 */
using System;
using CommonDataStructures;
using GUILogic.ScanButton;
using GUILogic.Wizard.FRETAB;
using GUILogic.Wizard.FRETSE;
using GUILogic.Wizard.GIST;
using GUISubject;
using HWServerConnection;
using GUILogic;
using GUISubject.SubjectNodes;
using ResLibrary;
using SoftwarePatterns;
using TCSLIB;
namespace GUILogic.Wizard.FRETAB
{
    /// <summary>
    /// Master controller for the FRET_AB wizard: the start-series button becomes a run/stop
    /// experiment button that shows only while the wizard step is stopped.
    /// </summary>
    public class FRETABScanButtonMasterControler : ScanButtonMasterControlerNormal
    {
        protected override void RegisterMaster()
        {
            base.RegisterMaster();
            // ShowRunExperiment reads this step node, so it is registered here alongside the base
            // registrations.
            Register(ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step);
        }

        protected override void CreateControlers(ScanButtonsSubjectNode node)
        {
            // Base runs first so that the StartSeries and Stop assignments below are the final
            // values.
            base.CreateControlers(node);
            StartSeries = new ScanButtonControlerAtlStartCurrentJob(node.StartSeriesNode, "Run Experiment", "Stop Experiment")
            {
                AdditionalVisibleRule = ShowRunExperiment
            };
            Stop = new FRETABStopBleachingScanButtonControler(node.StopNode);
        }

        private static bool ShowRunExperiment()
        {
            // Get() returns a boxed value; the (int) cast unboxes it before converting to the
            // enum, so a boxed value that is not an int would throw InvalidCastException.
            EFRET_ABStep currentFRET_AB_Step = (EFRET_ABStep)((int)ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step.Get());

            return currentFRET_AB_Step == EFRET_ABStep.EStopped;
        }
    }
}
namespace GUILogic.ScanButton
{
    /// <summary>
    /// Start button that runs the current sequence block; both texts are the same, so the label
    /// does not change with the checked state.
    /// </summary>
    public class ScanButtonControlerATLStartPattern : ScanButtonControlerAtlStartCurrentJob
    {
        public ScanButtonControlerATLStartPattern(ScanButtonSubjectNode node)
            : base(node, "Start Pattern", "Start Pattern")
        {
            // These nodes cover the values that StartJob and Validate read, including the
            // running-block ID that relaxes the CanDo requirement.
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequenceBlockID);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CountEntry);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSelectedElementID);
            Register(ServerStateNode_Root.Instance.Acquire.CanDoChangeOnIdleOrPrepare);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);
        }

        protected override void StartJob()
        {
            // The block to run is the current sequence's block ID, and it runs against the element
            // selected in the experiment tree.
            uint BlockID = ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequenceBlockID.Value;

            Command_ATL_Block_RunBlock Cmd = new Command_ATL_Block_RunBlock
            {
                CurrentDCObjectID = ExpTreeSubjectNode.Instance.SelectedElementID.Value,
                ID = BlockID
            };
            Cmd.PostDo();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            var atlBlock = ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequence;

           
            // Validate enables the button only when no change is pending, a current sequence
            // exists and is not the default pattern, the scanner is idle, the sequence list is not
            // empty, and hardware mode is not none.
            var hwState = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            bool HWModiOK = !ServerStateNode_Root.Instance.Acquire.IsNoneHWMode.Value;
            var CanDo = ServerStateNode_Root.Instance.Acquire.CanDoChangeOnIdleOrPrepare.Value;

            uint ra = ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Value;

            bool EnBtn = !(ScanStateChecker.Instance.SendChange.Value || atlBlock == null ||
                       atlBlock.BlockID.Value == ServerStateNode_Root.Instance.Acquire.ATL.DALNELIODefaultPatternID.Value ||
                       hwState != EScanState.EIdle ||
                       ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.Count <= 0) &&
                       HWModiOK;

                // With no running block (ra == 0) the idle-or-prepare CanDo flag must also be
                // true; while a block is running this extra condition is skipped.
                if (ra == 0)
                {
                    EnBtn = EnBtn && CanDo;
                }

            // All terms are joined by ||, so any single one makes the button visible: photostim or
            // live-data mode, file data source, or an undefined electrophysiology CanDo mode.
            bool ShowBtn = ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value == (int) EATLUIMode.EPhotostim ||
                           ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value == (int) EATLUIMode.ELiveDataMode ||
                           ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value ==
                           (uint) EDataSource.EFile||GUISubjectNode.Instance.ElectroPhysiologyCanDoMode.Value==ECanDoModeEP.Undefined;

            // The button is never shown as checked.
            SetCheckedAndSetText(false);
            SetEnabled(EnBtn);
            SetVisible(ShowBtn);
        }
    }
}

namespace GUILogic.Wizard.FRETSE
{
    /// <summary>
    /// Master controller for the FRET_SE wizard: the start-series button shows only in the idle
    /// step and is enabled only when the step-acquire flag allows it.
    /// </summary>
    public class FRETSEScanButtonMasterControler : ScanButtonMasterControlerNormal
    {
        protected override void RegisterMaster()
        {
            base.RegisterMaster();
            // Registered because ShowRunExperiment reads this step value.
            Register(ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step);
        }

        protected override void CreateControlers(ScanButtonsSubjectNode node)
        {
            base.CreateControlers(node);
            // Only StartSeries is replaced here; Stop keeps whatever the base created.
            StartSeries = new FRETSEStartExperimentScanButtonControler(node.StartSeriesNode)
            {
                AdditionalVisibleRule = ShowRunExperiment,
                AdditionalEnabledRule = CanDoStartExperiment
            };
        }

        private static bool ShowRunExperiment()
        {
            EFRET_SEStep currentFRET_SE_Step = (EFRET_SEStep)((int)ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step.Get());

            return currentFRET_SE_Step == EFRET_SEStep.EIdle;
        }

        private static bool CanDoStartExperiment()
        {
            // The boxed result is unboxed straight to bool, so a boxed value of any other type
            // would throw InvalidCastException.
            bool CanDoStepAcquire = (bool)ServerStateNode_Root.Instance.Acquire.FRET_SE.CanDoStepAcquire.Get();
            return CanDoStepAcquire;
        }
    }
}

namespace GUILogic.ScanButton
{
    /// <summary>
    /// Single-image capture button that starts a single-frame capture and acts as a stop button
    /// while scanning.
    /// </summary>
    public class ScanButtonControlerSingleCapture : ScanButtonControlerNormalScanButton
    {
        public ScanButtonControlerSingleCapture(ScanButtonSubjectNode node)
            : base(node, ObsoleteBeforScanStartEventArgs.EScanStartMode.Single)
        {
            Register(ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType);
            Register(GUISubjectNode.Instance.SingleImageCapture);
            Register(ServerStateNode_Root.Instance.Acquire.IsOneChannelCaptureOnWideFieldSingleScanEnabled);
        }

        protected override void DoStartCommand(int currentDCObjectId, bool doNotLookForExperiment)
        {
            var singleCapture = GUISubjectNode.Instance.SingleImageCapture.Value;

            // DoIfScanIdle is used instead of PostDo, and the single-image flag is read at click
            // time rather than cached.
            new Command_CaptureSingleFrame
            {
                CurrentDCObjectID = currentDCObjectId,
                bIsSingleImageCapture = singleCapture,
                DoNotLookForExperiment = doNotLookForExperiment
            }.DoIfScanIdle();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            var hwState = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            var hwStartState = hwState == EScanState.EStart;
            var hwRunState = hwState == EScanState.EScanning;
            var hwStopState = hwState == EScanState.EStop;

            bool SendChange = ScanStateChecker.Instance.SendChange.Value;

            var singleCaptureOneChannel = ServerStateNode_Root.Instance.Acquire.IsOneChannelCaptureOnWideFieldSingleScanEnabled.Value;

            var dsType = (EDataSource)ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value;


            // Visible only when single-image capture is switched on and the data source is
            // hardware.
            SetVisible(
                GUISubjectNode.Instance.SingleImageCapture.Value && dsType == EDataSource.EHardware);

            // Checked only while scanning with one-channel wide-field single capture enabled; a
            // plain scan leaves it unchecked even though the text switches to Stop.
            Node.CheckedRW.Value = hwRunState && singleCaptureOneChannel;
            // Scanning does not disable the button, so it stays clickable for stopping; only the
            // start and stop transitions and a pending change disable it.
            SetEnabled(bAcquisitionAllowed && !hwStartState && !hwStopState && !SendChange);

            Node.TextRW.Value = hwRunState ? ResObj.Instance.GetString("ID_ModuleScanButtons_Stop") : "Single Image";
        }
    }

    /// <summary>
    /// Prepare button for the current block, shown only in photostim mode.
    /// </summary>
    public class ScanButtonControlerPrepare : ScanButtonControler
    {
        public ScanButtonControlerPrepare(ScanButtonSubjectNode node)
            : base(node)
        {
            Register(ServerStateNode_Root.Instance.Acquire.ATL.CanDoPrepare);
            Register(ServerStateNode_Root.Instance.Acquire.ATL.IsPrepare);
        }


        protected override void OnClick()
        {
            // The command carries no block ID, so which block is prepared is decided by the
            // command.
            var prepareCurrentBlock = new Command_ATL_PrepareCurrentBlock();
            prepareCurrentBlock.PostDo();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            SetEnabled(ServerStateNode_Root.Instance.Acquire.ATL.CanDoPrepare.Value);

            // Checked mirrors whether a prepare is in effect; the text stays fixed at Prepare.
            Node.CheckedRW.Value = ServerStateNode_Root.Instance.Acquire.ATL.IsPrepare.Value;

            Node.TextRW.Value = "Prepare";
            SetVisible(ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value == (int) EATLUIMode.EPhotostim);
        }
    }

    /// <summary>
    /// Live scan button; while an in-series pause is active it starts and stops a separate
    /// pause-live scan instead of normal live acquisition.
    /// </summary>
    public class ScanButtonControlerLive : ScanButtonControlerNormalScanButton
    {
        public ScanButtonControlerLive(ScanButtonSubjectNode node) 
            : base(node, ObsoleteBeforScanStartEventArgs.EScanStartMode.Live)
        {
            Register(ServerStateNode_Root.Instance.Confocal.ROIScan.EnableBleachScan);
            Register(ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseLiveIsRunning);
        }

        protected override void DoStopCommand()
        {
            // During an in-series pause the stop only acts if the pause-live scan is running;
            // otherwise nothing is sent, and the normal stop command is never used during a pause.
            if (ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive.Value)
            {
                if (ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseLiveIsRunning.Value)
                {
                    var stopInSeriesPauseLiveAcquiring = new Command_StopInSeriesPauseLiveScan();
                    stopInSeriesPauseLiveAcquiring.Do();
                }
            }
            else
            {
                var capsO = new Command_StopAcquiring();
                capsO.PostDo();
            }
        }
        protected override void DoStartCommand(int currentDCObjectId, bool doNotLookForExperiment)
        {
            if (ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive.Value)
            {
                // Starts the pause-live scan only if it is not already running, then brings the
                // tree selection and viewer frame in line with the image and frame that the scan
                // update reports.
                if (!ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseLiveIsRunning.Value)
                {
                    var startInSeriesPauseLiveAcquiring = new Command_StartInSeriesPauseLiveScan();
                    startInSeriesPauseLiveAcquiring.Do();

                    // The comparison widens both sides to long, but the assignment narrows the ID
                    // to int.
                    if (ExpTreeSubjectNode.Instance.SelectedElementID.Value != (long)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Value)
                    {
                        ExpTreeSubjectNode.Instance.SelectedElementID.Value = (int)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Value;
                    }
                    if (MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex.Value != ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr.Value)
                    {
                        MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex.Value = (int)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr.Value;
                    }
                }
            }
            else
            {
                // Outside a pause, normal live acquisition starts only if the scan is idle, via
                // DoIfScanIdle.
                new Command_StartLiveAcquiring
                {
                    CurrentDCObjectID = currentDCObjectId,
                    DoNotLookForExperiment = doNotLookForExperiment,
                }.DoIfScanIdle();
            }
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            var hwState = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            var hwStartState = hwState == EScanState.EStart;
            var hwRunState = hwState == EScanState.EScanning;
            var hwStopState = hwState == EScanState.EStop;

            bool SendChange = ScanStateChecker.Instance.SendChange.Value;
            bool enableBleachScan = ServerStateNode_Root.Instance.Confocal.ROIScan.EnableBleachScan.Value;
            bool hwLiveOrIsLive = false;

            // Live counts as active in the live scan state or while the pause-live scan runs, but
            // never while FLIM is running; this drives both checked state and the Stop/Live text.
            hwLiveOrIsLive = (hwState == EScanState.ELive || ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseLiveIsRunning.Value) && !ServerStateNode_Root.Instance.Acquire.FLIM.IsRunning.Value;
                          
            
            // && binds tighter than ||, so the button is enabled either when acquisition is
            // allowed and the scanner is not starting, scanning, stopping or sending a change, or
            // whenever an in-series pause is active with bleach scan off, even if
            // bAcquisitionAllowed is false.
            bool isEn = bAcquisitionAllowed && 
                        !hwRunState && !hwStartState && !hwStopState && !SendChange
                        || ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive.Value && !enableBleachScan;

            


            var atlMode = (EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;
            // In photostim or pattern mode this extra rule is ANDed onto both branches above: a
            // block must be selected, it must not be an Arena or Pre_Arena type, and hardware mode
            // must not be none.
            if (atlMode == EATLUIMode.EPhotostim || atlMode == EATLUIMode.EPattern)
            {
                var atlBlock = ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.SelectedBlock;
                var HWOkay = !ServerStateNode_Root.Instance.Acquire.IsNoneHWMode.Value;

                bool shouldBeEn = atlBlock != null &&
                                  atlBlock.Type.Value != (int) ServerStateNode_ATL_BlockInfo.EMirandaType.MIRANDA_TYPE_Arena &&
                                  atlBlock.Type.Value != (int) ServerStateNode_ATL_BlockInfo.EMirandaType.MIRANDA_TYPE_Pre_Arena
                                  && HWOkay;
                isEn = isEn && shouldBeEn;
            }



            // The live button is always visible; only enabled, checked and text vary.
            SetVisible(true);

            Node.CheckedRW.Value = hwLiveOrIsLive;
           
            SetEnabled(isEn);

            Node.TextRW.Value = ResObj.Instance.GetString(hwLiveOrIsLive ? "ID_ModuleScanButtons_Stop" : "ID_ModuleScanButtons_Live");


        }
    }
}

namespace GUILogic.Wizard.GIST
{
    /// <summary>
    /// Acquire button for the GIST wizard that runs the wizard's acquire block.
    /// </summary>
    public class GISTScanButtonControlerAcquire : GISTScanButtonControler
    {
        public GISTScanButtonControlerAcquire(ScanButtonSubjectNode node)
            : base(node, "Start Acquisition", "Stop Acquisition")
        {
        }

        protected override void StartJob()
        {
            // Runs the block whose ID is stored as the GIST acquire block, against the selected
            // tree element, not the current sequence block.
            uint BlockID = ServerStateNode_Root.Instance.Acquire.GIST.AcquireBlockID.Value;

            Command_ATL_Block_RunBlock Cmd = new Command_ATL_Block_RunBlock
            {
                CurrentDCObjectID = ExpTreeSubjectNode.Instance.SelectedElementID.Value,
                ID = BlockID
            };
            Cmd.PostDo();
        }

        public override void Validate(bool bAcquisitionAllowed)
        {
            var currentBlock = GetRunningGISTBlockType();
            // Checked state and text follow whether the running GIST block is the acquire block,
            // so the button reads Stop Acquisition while it runs.
            var acquireBlockIsSelected = currentBlock == ERunningGistBlock.EAcquire;

            SetCheckedAndSetText(acquireBlockIsSelected);
            uint currentBlockID = ServerStateNode_Root.Instance.Acquire.GIST.AcquireBlockID.Value;

            // An acquire block ID of 0 is passed as false to the enabled check.
            SetGISTEnabled(currentBlockID != 0);
            // The button is visible only in the idle and done wizard steps.
            EGIST_Step[] isIdleOrDone= { EGIST_Step.EIdle , EGIST_Step.EDone };
            SetVisibleForSteps(isIdleOrDone);
            

        }
    }
}
