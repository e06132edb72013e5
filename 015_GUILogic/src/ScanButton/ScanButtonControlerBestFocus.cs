/*
 * Drives the best-focus scan button. The constructor registers the server state entries that
 * Validate reads, adding them to WantedSubjectEntries for the master controller to gather.
 * Validate shows the button only when normal autofocus is possible and camera high-speed autofocus
 * is not. It enables the button only when acquisition is allowed, no change is pending, the scan
 * is idle and the stand name does not start with "MZ16". In FRAP modes the selected ATL block adds
 * further conditions. OnClick starts autofocus on the selected experiment tree element.
 */
using HWServerConnection;
using ResLibrary;
using TCSLIB;

namespace GUILogic.ScanButton
{
    /// <summary>
    /// Provides the functionality for the best focus button
    /// </summary>
    public class ScanButtonControlerBestFocus : ScanButtonControler
    {
        public ScanButtonControlerBestFocus(GUISubject.SubjectNodes.ScanButtonSubjectNode node)
            : base(node)
        {
            Register(ServerStateNode_Root.Instance.Camera.CanDoAutoFocusHS);
            Register(ServerStateNode_Root.Instance.Acquire.CanDoAutoFocus);
            Register(ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType);
            Register(ServerStateNode_Root.Instance.Microscope.CurrentMicStandName);
            Register(ServerStateNode_Root.Instance.Acquire.ScanState);
            Register(ScanStateChecker.Instance.SendChange);
        }

        protected override void OnClick()
        {
            var autoFocusCmd = new Command_StartAutoFocus
                           {
                               CurrentDCObjectID =GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Value
                           };
            autoFocusCmd.Do();
        }

        /// <summary>
        /// Validate sets Enabled and Checked.
        /// </summary>
        /// <param name="bAcquisitionAllowed">
        /// False:
        /// - The Message Manager is not Idle
        /// - The Scan is active
        /// - An acquisition is actice (focus, wait, )
        /// - The Visibitity is set by the SubjectNode
        /// </param>
        public override void Validate(bool bAcquisitionAllowed)
        {
            var isCamera = ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value == (int)EDataSource.camera;
            
            bool isAutoFocusHighSpeed = ServerStateNode_Root.Instance.Camera.CanDoAutoFocusHS.Value;
            // High-speed autofocus only counts for a camera data source; for example,
            // CanDoAutoFocusHS true with a confocal source gives false here, which leaves the
            // button eligible to be shown.
            isAutoFocusHighSpeed &= isCamera;
			
            var state = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            bool scanStateEnabled = state == EScanState.scanstate_idle;

            bool isAutoFocus = ServerStateNode_Root.Instance.Acquire.CanDoAutoFocus.Value;
            isAutoFocus &= isAutoFocusHighSpeed == false; //Visibility of Autofocus Button has top priority 

            // SetVisible can still hide the button through the node's hide flag or an
            // AdditionalVisibleRule.
            SetVisible(isAutoFocus);

            string micStandName = ServerStateNode_Root.Instance.Microscope.CurrentMicStandName.Value;
            bool bCantFocus = !micStandName.StartsWith("MZ16");

            bool bSendAtlChange = ScanStateChecker.Instance.SendChange.Value;

            // All four conditions must hold; for example, a scan state other than idle disables
            // the button even when acquisition is allowed.
            bool bEnabled = bAcquisitionAllowed && !bSendAtlChange && scanStateEnabled && bCantFocus;

            var atlMode = (EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;
            if ((atlMode == EATLUIMode.atlUIMode_FRAP) || (atlMode == EATLUIMode.atlUIMode_FRAP_FAST))
            {
                ServerStateNode_ATL_SequenceBlockInfo selectedBlock = ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList.SelectedBlock;
                var hardwareConnected = !ServerStateNode_Root.Instance.Acquire.IsNoneHWMode.Value;

                // The button is disabled if no block is selected, if the selected block is a
                // bleach or astigmatism-focus block, or if the server runs in none-hardware mode.
                bool bEnableAutofocus =  (selectedBlock != null) && (selectedBlock.Type.Value != (int)EATLBlockType.atlBlockType_bleach) 
                                        && (selectedBlock.Type.Value != (int)EATLBlockType.atlBlockType_astigmatism_focus) && hardwareConnected;
                bEnabled &= bEnableAutofocus;
            }

            // SetEnabled can only narrow this result further, through the node's disable flag and
            // any AdditionalEnabledRule.
            SetEnabled(bEnabled);
            // The button is never shown as checked, and its label is read from resources on every
            // validation.
            Node.CheckedRW.Value = false;
            Node.TextRW.Value = ResObj.Instance.GetString("ID_ModuleScanButtons_BestFocus");
        }
    }
}
