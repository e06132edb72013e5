/*
 * Diagnostic module for the laser power test. Init requires at least one laser to be powered, and
 * otherwise records eNoLight. Start sends a Command_RemoteCare named after the module through
 * LMSCommand.DoSync, then reads the reply text in the RemoteCare data item to choose the final
 * error code. The other lifecycle steps only record their step with success in the status object
 * shared with CBasicDiagModule.
 */
using System;
using System.Windows.Forms;

using SoftwarePatterns;
using MacroInterface;
using ObraDex.Debug;
using ObraDex.Global.Environment;
using HWServerConnection;

namespace ObraDex.DiagModules
{
    public class CDiagModuleArgonLaserPower : CBasicDiagModule
    {
        #region members
        /// <summary>
        /// Wait limit handed to DoSync in Start, shared by all instances because it is static.
        /// </summary>
        static int m_nTimeout = 45000;

        #endregion members

        #region maintainance methodes

        public CDiagModuleArgonLaserPower(string sName)
        {
            sDiagModuleName = sName;
        }

        protected override bool Init()
        {
            bool bResult = false;
            bool bLaserFound = false;

            CDiagModuleStatus state = getDiagStatus();
            // Error is preset and replaced below by either eNoLight or eSuccess, depending on the
            // laser scan.
            state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
            state.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;

            // The scan stops at the first laser whose PowerState is true. An empty LaserList
            // leaves bLaserFound false, so Init fails with eNoLight.
            foreach (ServerStateNode_Laser laser in ServerStateNode_Root.Instance.Confocal.LaserList)
            {
                // PowerState.Get() is unboxed as bool, and there is no try here, so a value of
                // another type throws out of Init.
                if((bool)laser.PowerState.Get() == true)
                {
                    bLaserFound = true;
                    break;
                }
            }
            if (bLaserFound == false)
            {
                bResult = false;
                state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eNoLight;
            }
            else
            {
                bResult = true;
                state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            }
            return bResult;
        }

        protected override bool Deinit()
        {
            bool bResult = false;

            CDiagModuleStatus state = getDiagStatus();
            state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            state.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eDeInit;

            bResult = true;

            return bResult;
        }

        protected override bool Backup()
        {
            bool bResult = true;

            CDiagModuleStatus state = getDiagStatus();
            state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            state.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;

            return bResult;
        }

        protected override bool Start()
        {
            bool bResult = false;
            
            CDiagModuleStatus state = getDiagStatus();
            state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
            state.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;

            Command_RemoteCare cmd = new Command_RemoteCare();
            // Unboxed as uint and cast to int unchecked, so IDs above int.MaxValue become
            // negative. This line is outside the try.
            cmd.CurrentDCObjectID = (int)(uint) ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Get();
            cmd.sTestName = sDiagModuleName;
            try
            {
                string sMessage = "Calling LCSJob " + cmd.sTestName;
                CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, System.DateTime.Now, sMessage);
                // DoSync fills the RemoteCare data item with the reply that the branch below
                // inspects.
                if (LMSCommand.DoSync(cmd, ServerStateNode_Root.Instance.RemoteCare.DataItemValue, m_nTimeout) == true)
                {
                    // bResult stays true even when the reply reports "HPD Detector". In that case
                    // the caller sees a true return while the status carries eNoLight.
                    bResult = true;
                    if (ServerStateNode_Root.Instance.RemoteCare.DataItemValue.Value.Contains("HPD Detector"))
                    {
                        state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eNoLight;
                        // The reply text is cleared before SubjectManager.Update() runs, so the
                        // update sees an empty value instead of the old reply.
                        ServerStateNode_Root.Instance.RemoteCare.DataItemValue.Value = string.Empty;
                        SubjectManager.Update();
                    }
                    else
                    {
                        state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
                    }
                }
                else
                {
                    bResult = false;
                    state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eTimeOut;
                }
                // Logged for both the success and timeout paths. An exception skips this line and
                // leaves eError with a false return.
                sMessage = "Calling LCSJob Status: " + state.ErrorCode.ToString();
                CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, System.DateTime.Now, sMessage);
            }
            catch
            {
            }

            return bResult;
        }

        protected override bool Stop()
        {
            return true;
        }

        protected override bool Restore()
        {
            bool bResult = true;

            CDiagModuleStatus state = getDiagStatus();
            state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            state.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;
            
            return bResult;
        }

        protected override void OnFinished(DiagModuleFinishedEventArgs e)
        {
            base.OnFinished(e);
        }
        #endregion maintainance methodes
    }
}
