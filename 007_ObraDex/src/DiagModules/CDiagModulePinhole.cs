/*
 * Queries the pinhole home correction and keeps a timestamped log of at most 25 answers. Init
 * creates an empty result file if it is missing and records the test time. Each Start counts the
 * lines in that file; below 25 it sends "phcorrecthome" through CNetInstance.ReceiveValue,
 * forwards the answer to remote care and appends it. From 25 lines on, it reports eMaxNrOfTests
 * instead. Backup and Restore only update the status.
 */
using System;

using ObraDex.Global.Remoting;
using ObraDex.Common.Remoting;

using ObraDex.Global.Defines;
using ObraDex.AppState;
using ObraDex.Communications;
using ObraDex.Global.Globals;
using ObraDex.DataItemCollector;
using ObraDex.Global.Exceptions;

using ObraDex.Util.LMML;

using ObraDex.Global.Environment;
using ObraDex.HWInterface;

namespace ObraDex.DiagModules
{
    public class CDiagModulePinhole : CBasicDiagModule
    {
        /// <summary>
        /// Limit on the number of lines in the result file, and so on how many answers are
        /// recorded.
        /// </summary>
        private const int m_nTotalSamples = 25;

        /// <summary>
        /// The file name is appended directly to the log path returned by CAppEnvironment.
        /// </summary>
        string m_sResultFileName = ObraDex.Global.Environment.CAppEnvironment.GetInstance().GetObraDexLogPath() + "PinholeTest.log";

        public CDiagModulePinhole(string sName)
        {
            this.sDiagModuleName = sName;
        }

        protected override bool Init()
        {
            bool bRet = false;
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;

            // Start uses this time for the stamp of each log line, so every entry written after
            // one Init carries that Init's time.
            this.LastTestTime = DateTime.Now;

            // Creates the file so that the later CountLinesInFile and Appendtext calls find it.
            if (!System.IO.File.Exists(this.m_sResultFileName))
            {
                System.IO.StreamWriter writer = new System.IO.StreamWriter(this.m_sResultFileName);
                writer.Close();
            }

            bRet = true;
            return bRet;
        }

        protected override bool Deinit()
        {
            bool bRet = false;
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;

            bRet = true;
            return bRet;
        }

        /// <summary>
        /// Returns true in both branches; the error code, not the return value, shows whether an
        /// answer was recorded. Example: with 24 lines one more is written, and with 25 the result
        /// is eMaxNrOfTests.
        /// </summary>
        protected override bool Start()
        {
            bool bRet = true;
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;

            // Just Write n Times
            if (CountLinesInFile(this.m_sResultFileName) < m_nTotalSamples)
            {
                string sAnswer = CNetInstance.ReceiveValue(string.Format("{0}\r\n", "phcorrecthome"));
                this.SendDataItemtoRemoteCare(TCSLIB.ERemoteCareDataItemID.eRemoteCareDataItemIDdmPinholeTestResult, sAnswer);

                string sLogFileMsg =  this.LastTestTime.ToString("yyyy.MM.dd - HH:mm:ss : ") + sAnswer;
                this.Appendtext(this.m_sResultFileName, sLogFileMsg);
                diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            }
            else
            {
                diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eMaxNrOfTests;
            }

            return bRet;
        }

        protected override bool Stop()
        {
            bool bRet = true;
            return bRet;
        }

        protected override bool Backup()
        {
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            return true;
        }

        protected override bool Restore()
        {
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            return true;
        }

        protected override void OnFinished(DiagModuleFinishedEventArgs e)
        {
            base.OnFinished(e);
        }
    
        /// <summary>
        /// Writes nothing if the file does not exist, so this does not create the file itself.
        /// </summary>
        private void Appendtext(string sFilename, string sLinetoAppend)
        {
            if (System.IO.File.Exists(sFilename))
            {
                using (System.IO.StreamWriter sw = System.IO.File.AppendText(sFilename))
                {
                    sw.WriteLine(sLinetoAppend);
                }
            }
        }

        /// <summary>
        /// Counts the lines that ReadLine returns, including empty ones.
        /// </summary>
        private int CountLinesInFile(string sFileName)
        {
            int nCount = 0;

            using (System.IO.StreamReader r = new System.IO.StreamReader(sFileName))
            {
                while (r.ReadLine() != null)
                {
                    nCount++;
                }
            }

            return nCount;
        }
    }
}
