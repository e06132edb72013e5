/*
 * Diagnostic module that runs one remote test and records its progress in the status object shared
 * with CBasicDiagModule. Init, Backup, Restore and Deinit only mark their step with success. Start
 * does the work: it builds a Command_RemoteCare from the current image ID and the module name,
 * sends it with LMSCommand.DoSync, and turns the outcome into a success or timeout code. Stop and
 * OnFinished add nothing to the base behaviour.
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
    public class CDiagModuleAOBSTest : CBasicDiagModule
    {
        /// <summary>
        /// Wait limit passed to DoSync in Start; it is static, so all instances of this module
        /// share it.
        /// </summary>
        private static int m_nTimeout = 45000;

        public CDiagModuleAOBSTest(string sName)
        {
            sDiagModuleName = sName;
        }

        protected override bool Init()
        {
            bool bResult = true;

            // getDiagStatus returns the status object the base class reports from, so these
            // assignments are how each step publishes its state.
            CDiagModuleStatus state = getDiagStatus();
            state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            state.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;
            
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
            // Start presets eError, so if an exception is thrown inside the try below, the empty
            // catch leaves the status at eError and the method returns false.
            state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
            state.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;

            Command_RemoteCare cmd = new Command_RemoteCare();
            // The value is unboxed as uint and then cast to int unchecked, so an ID of 3000000000
            // becomes -1294967296. This line sits outside the try, so a failed unboxing propagates
            // to the caller.
            cmd.CurrentDCObjectID = (int)(uint) ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Get();
            cmd.sTestName = sDiagModuleName;
            try
            {
                string sMessage = "Calling LCSJob " + cmd.sTestName;
                CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, System.DateTime.Now, sMessage);
                // DoSync receives the RemoteCare data item and the timeout. A true return counts
                // as success, and any false return is recorded as eTimeOut.
                if (LMSCommand.DoSync(cmd, ServerStateNode_Root.Instance.RemoteCare.DataItemValue, m_nTimeout) == true)
                {
                    bResult = true;
                    state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
                }
                else
                {
                    bResult = false;
                    state.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eTimeOut;
                }
                // The status is logged on both paths but not after an exception, because the catch
                // skips this line.
                sMessage = "Calling LCSJob Status: " + state.ErrorCode.ToString();
                CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, System.DateTime.Now, sMessage);
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// Stop changes no status and always reports true.
        /// </summary>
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
    }
}
// end of namespace
