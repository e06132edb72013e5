/*
 * Diagnostic module that, when its Start step runs, reports the current local time, the CLCS
 * version and the LAS AF version to remote care as data items. Its other steps only record their
 * step code with eSuccess and return true, so a doTest run passes through all five steps and ends
 * on eDeInit.
 */
using System;


using TCSLIB;

using ObraDex.Debug;
using ObraDex.HWInterface;
using SoftwarePatterns;
using HWServerConnection;

namespace ObraDex.DiagModules
{
    public class CDiagModuleLASAFStartup : CBasicDiagModule
    {
        public CDiagModuleLASAFStartup(String sName)
        {
            sDiagModuleName = sName;
        }


        /// <summary>
        /// Resets the error code to eSuccess at the start of each run, so a code left by an earlier
        /// run is not carried into doTest's log.
        /// </summary>
        protected override Boolean Init()
        {
            
            CDiagModuleStatus lDiagStatus = getDiagStatus();
            
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;            
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            
                   
            Boolean result = true;
            return result;
        }

        protected override Boolean Deinit()
        {
            
            CDiagModuleStatus lDiagStatus = getDiagStatus();
                        
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eDeInit;
            
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;  
         
            Boolean result = true;
            return result;
        }

        protected override Boolean Start()
        {
            
            CDiagModuleStatus lDiagStatus = getDiagStatus();
            String sCurrentDataString = "";


            //LAS AF Startup Time
            sCurrentDataString = DateTime.Now.ToString("yyyy.MM.dd - HH:mm:ss");
            // The value is the local clock in yyyy.MM.dd - HH:mm:ss form.
            SendDataItemtoRemoteCare(ERemoteCareDataItemID.CARE_ITM_STARTEND_TIME, sCurrentDataString);

            //CLCS Version
            
            sCurrentDataString = CLCSInterface.GetInstance().GetVersion();
            SendDataItemtoRemoteCare(ERemoteCareDataItemID.CARE_ITM_CLCS_VERSION, sCurrentDataString);

            //LAS AF Version

            sCurrentDataString =  ServerStateNode_Root.Instance.Acquire.LASAFversion.Value;
            SendDataItemtoRemoteCare(ERemoteCareDataItemID.CARE_ITM_LASAFVERSION, sCurrentDataString);


            
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            // lDiagStatus is the object returned by getDiagStatus, so this stores the same
            // reference back.
            setDiagStatus(lDiagStatus);


            Boolean result = true;
            return result;
        }

        /// <summary>
        /// Returns true without touching the status, so doStopTest never reaches Restore or Deinit
        /// for this module.
        /// </summary>
        protected override Boolean Stop()
        {
            return true;
        }

        protected override Boolean Backup()
        {
            
            CDiagModuleStatus lDiagStatus = getDiagStatus();            
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;            
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;

            Boolean result = true;
            return result;
        }

        protected override Boolean Restore()
        {
            
            CDiagModuleStatus lDiagStatus = getDiagStatus();            
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;            
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;

            Boolean result = true;
            return result;
        }

        protected override void OnFinished(DiagModuleFinishedEventArgs e)
        {
            base.OnFinished(e); // Call the event
        }

		private String FormatVersion(String version)
		{
			String EnablersChar = " .,=";
            String result = "";
            char[] delimiterChars = EnablersChar.ToCharArray();
            String[] items=null;
            items = version.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            if (items.Length > 6)
            {
                result = items[2] + "." + items[3] + "." + items[5] + " build " + items[4];
            }
            

			return result;
		}
    }
}
