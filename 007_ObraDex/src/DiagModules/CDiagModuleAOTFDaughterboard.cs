/*
 * Runs a diagnostic test that sends a remote-care job carrying this module's name and the current
 * image ID to the hardware server, then waits synchronously for the result. Every step method
 * reads the status object from getDiagStatus and records its step code and error code there. Init,
 * Deinit, Backup and Restore only update that status and return true, and Stop does nothing. Only
 * Start does real work: its outcome is recorded as eSuccess, eTimeOut or eError.
 */
using HWServerConnection;
using ObraDex.Debug;

namespace ObraDex.DiagModules
{
    /// <summary>
    /// Summary description for CDiagModuleAOTFDaughterboard.
    /// </summary>
    public class CDiagModuleAOTFDaughterboard : CBasicDiagModule
    {
        /// <summary>
        /// default timeout 45 seconds
        /// </summary>
        private static int m_nTimeout = 45000;
        
        /// <summary>
        /// CDiagModuleAOTFDaughterboard Constructor
        /// </summary>
		public CDiagModuleAOTFDaughterboard(string sName) 
        {
            this.sDiagModuleName = sName;
        }

		/// <summary>
		/// Init method
		/// </summary>
		/// <returns></returns>
		protected override bool Init() 
        {
			bool bRet = false;

			// in this test no special test init code
			CDiagModuleStatus DiagStatus = getDiagStatus();
			// The error code passes through eError before ending at eSuccess; nothing in between
			// can fail, so a caller reading the status after Init returns sees eSuccess.
			DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
  
			//Set current test step
			DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;
  
			DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			bRet = true;
			return bRet;
		}
  
		/// <summary>
		/// Deinit method
		/// </summary>
		/// <returns></returns>
		protected override bool Deinit() 
        {
			CDiagModuleStatus DiagStatus = getDiagStatus();
			DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
  
			//Set current test step
			DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;
  
			DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			return true;
		}
  
		/// <summary>
		/// Start method
		/// </summary>
		/// <returns></returns>
		protected override bool Start() 
        {
			bool bRet = false;

			CDiagModuleStatus DiagStatus = getDiagStatus();
			DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;

			Command_RemoteCare Job = new Command_RemoteCare();
			// The ID is converted to uint and then to int; in an unchecked context a value above
			// int.MaxValue wraps negative, e.g. 3000000000 becomes -1294967296.
			Job.CurrentDCObjectID = (int)(uint)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Get();
            Job.sTestName = this.sDiagModuleName;
            try
            {
                string sText = "Calling LCSJob " + Job.sTestName;
                CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, System.DateTime.Now, sText);
				// Blocks for up to m_nTimeout (45000 ms); any false return is recorded as
				// eTimeOut, whatever the cause.
				if (MacroInterface.LMSCommand.DoSync(Job, ServerStateNode_Root.Instance.RemoteCare.DataItemValue, m_nTimeout))
                {
                    bRet = true;
					DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
                }
                else
                {
                    bRet = false;
					DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eTimeOut;
                }
                sText = "Calling LCSJob Status: " + DiagStatus.ErrorCode.ToString();
                CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, System.DateTime.Now, sText);
            }
			catch (System.Exception ex)
			{
				bRet = false;
				DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
				// Logging is wrapped again so that a failing logger cannot throw out of Start; the
				// method still returns false with eError recorded.
				try
				{
					CLogger.GetInstance().LogAppend(this.sDiagModuleName, CLogger.eLogLevel.eVerbose, System.DateTime.Now, "Calling LCSJob failed: " + ex.Message);
				}
				catch {}
			}

			return bRet;
		}
  
		/// <summary>
		/// Stop method
		/// </summary>
		/// <returns></returns>
		protected override bool Stop() 
        {
			return true;
		}
  
		/// <summary>
		/// Backup method
		/// </summary>
		/// <returns></returns>
		protected override bool Backup() 
        {
			CDiagModuleStatus DiagStatus = getDiagStatus();
			DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;
			DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;

			return true;
		}
  
		/// <summary>
		/// Restore method
		/// </summary>
		/// <returns></returns>
		protected override bool Restore() 
        {
			CDiagModuleStatus DiagStatus = getDiagStatus();
			DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;
			DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			
			return true;
		}

		/// <summary>
		/// Handels the finished event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFinished( DiagModuleFinishedEventArgs e) 
        {
			base.OnFinished(e);
		}
    }
}
