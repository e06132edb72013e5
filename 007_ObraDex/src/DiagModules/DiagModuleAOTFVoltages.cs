/*
 * Checks AOTF board voltages through the firmware. Init fetches the device list and fails when
 * none is returned. Start runs the voltage test on each listed device whose name matches the board
 * identifier, then sends one data item with each board's pass or fail and one with its raw result
 * in hex. It raises an alarm when alarms are enabled and the aggregate failed. The aggregate
 * result lands in the shared status error code, which doTest reads after each step.
 */
using System;
using System.Collections;

using ObraDex.DiagModules;
using ObraDex.Debug;
using ObraDex.HWInterface;
using HWServerConnection;
using TCSLIB;

namespace ObraDex.DiagModules
{
    public class CDiagModuleAOTFVoltages : CBasicDiagModule
    {
        /// <summary>
        /// Filled by Init; doTest calls Start only after Init returned true, which here requires a
        /// non-null list.
        /// </summary>
        private ArrayList m_AOTFDevices;

        public CDiagModuleAOTFVoltages(String sName)
        {
            sDiagModuleName = sName;
        }


        protected override Boolean Init()
        {
            Boolean bResult = false;

            CDiagModuleStatus lDiagStatus = getDiagStatus();

            // Starts as eError so a missing device list leaves a failure code for doTest to log.
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;

            //get AOTFDevices
            m_AOTFDevices = CAOTFDeviceInfo.GetInstance().GetDeviceInfo();
            if (m_AOTFDevices != null)
            {
                lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
                bResult = true;
            }
            else
            {
                
                String sLogEntry = "No AOTFs found";                
                CLogger.GetInstance().LogAppend(sDiagModuleName, CLogger.eLogLevel.eEnabled, DateTime.Now, sLogEntry);
            }


            // Overwrites the time doTest set, so the duration doTest computes runs from here
            // rather than from the start of doTest.
            LastTestTime = DateTime.Now;
            return bResult;
        }

        protected override Boolean Deinit()
        {
            Boolean bResult = false;

            CDiagModuleStatus lDiagStatus = getDiagStatus();
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            // Records the step as eInit. Every doTest path that reaches this method ends with it,
            // so the final step is then eInit and neither throw check in doTest matches.
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;

            bResult = true;
            return bResult;
        }

        protected override Boolean Start()
        {
            Boolean bResult = false;
            ArrayList TestResults = new ArrayList();

            CDiagModuleStatus lDiagStatus = getDiagStatus();
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;
			
            //do tests			
            foreach (CAOTFDeviceInfoStructure lAOTFDevice in m_AOTFDevices) //iterate aotf boards
            {
                // Only devices named with the board identifier CAOTFIDs.IDtoString(-1) are tested;
                // any others in the list are skipped and not reported.
                if (lAOTFDevice.sName == CAOTFIDs.IDtoString(-1))  //AOTF Board
                {

                    CAOTFVoltageTestResult VoltageTestResult = new CAOTFVoltageTestResult();

                    VoltageTestResult = AOTFVoltageTest(lAOTFDevice);

                    //add to list for result and remote care alarm
                    String sLogEntry = "AOTFVoltageTest on " + lAOTFDevice.sName + "Result: " + VoltageTestResult.bPassed.ToString();
                    CLogger.GetInstance().LogAppend(sDiagModuleName, CLogger.eLogLevel.eVerbose, DateTime.Now, sLogEntry);

                    TestResults.Add(VoltageTestResult);
                }
            }


            //send one dataitem with the state of all devices and one with their values
            ERemoteCareDataItemID sCurrentDataItemID;
            String sCurrentDataString;
            String sAllDevPassed = String.Empty;
            String sAllDevVals = String.Empty;
            Boolean bFirst = true;
            // With several boards any failing board sets the final error code to eError and the
            // return value to false. With no boards bResult
            // stays false, the error stays eError, and empty strings are still sent.
            foreach (CAOTFVoltageTestResult TestResult in TestResults)
            {
                if (!bFirst)
                {
                    sAllDevPassed += ", ";
                    sAllDevVals += ", ";
                }

                //create string result
                string sTestResult = (TestResult.bPassed) ? "Passed" : "Failed";
                string sDataString = TestResult.AOTFdevice.sName;
                // The board identifier is replaced by a readable label in the reported text.
                if (sDataString == CAOTFIDs.IDtoString(-1))
                    sDataString = "AOTF Board";
                sAllDevPassed = sAllDevPassed + sDataString + "=" + sTestResult;

                //create value result
                sAllDevVals = sAllDevVals + "0x" + TestResult.AOTFdevice.iDiagTestResult.ToString("X8");

                // Success needs this board and every earlier one to pass, and a later pass cannot
                // undo an earlier failure. Values are padded by X8 to eight hex digits. For
                // example, two boards returning 0 then 0x10 give "AOTF Board=Passed, AOTF
                // Board=Failed", "0x00000000, 0x00000010" and false.
                if (TestResult.bPassed && (bFirst || bResult))
                {
                    lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
                    bResult = true;
                }
                else
                {
                    lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
                    bResult = false;
                }
                bFirst = false;
            }

           
            //send formated dataitem results
            sCurrentDataItemID = ERemoteCareDataItemID.CARE_ITM_RESULT_KEY;
            sCurrentDataString = sAllDevPassed;
            SendDataItemtoRemoteCare(sCurrentDataItemID, sCurrentDataString);

            sCurrentDataItemID = ERemoteCareDataItemID.CARE_ITM_RESULT_VALUE;
            sCurrentDataString = sAllDevVals;
            SendDataItemtoRemoteCare(sCurrentDataItemID, sCurrentDataString);

            // The alarm depends on the final aggregate code, uses the default severity 100, and is
            // sent once however many boards failed.
            if (bAlarmEnabled)
            {
                if (lDiagStatus.ErrorCode.eDiagError == CDiagError.eDiagErrorCode.eError)
                {
                    SendAlarmtoRemoteCare("AOTFVoltages", "DiagModule AOTFVoltages failed");
                }
            }

            return bResult;
        }

        protected override Boolean Stop()
        {
            return true;

        }

        protected override Boolean Backup()
        {
            CDiagModuleStatus lDiagStatus = getDiagStatus();
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            return true;
        }

        protected override Boolean Restore()
        {
            CDiagModuleStatus lDiagStatus = getDiagStatus();
            lDiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;
            lDiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            return true;
        }

        protected override void OnFinished(DiagModuleFinishedEventArgs e)
        {
            base.OnFinished(e); //Call the event
        }

        /// <summary>
        /// The firmware result is stored on the device passed in, and that device is kept in the
        /// result, which is where Start reads the hex value. Zero means passed and any other value
        /// means failed.
        /// </summary>
        private CAOTFVoltageTestResult AOTFVoltageTest(CAOTFDeviceInfoStructure AOTFDevice)
        {
            CAOTFVoltageTestResult VoltageTestResult = new CAOTFVoltageTestResult();

            //do test
            AOTFDevice.iDiagTestResult = CFirmwareInterface.GetAoftDiagTestVoltages(AOTFDevice.nAOTFPort);

            VoltageTestResult.AOTFdevice = AOTFDevice;

            //evaluate test result
            if (VoltageTestResult.AOTFdevice.iDiagTestResult != 0)
            {
                VoltageTestResult.bPassed = false;
            }
            else
            {
                VoltageTestResult.bPassed = true;
            }

            return VoltageTestResult;
        }
    }
    /// <summary>
    /// Pairs a tested device with its verdict; a new instance holds no device and counts as failed.
    /// </summary>
    class CAOTFVoltageTestResult
    {
        private Boolean m_bPassed;
        private CAOTFDeviceInfoStructure m_AOTFdevice;

        public Boolean bPassed
        {
            get { return m_bPassed; }
            set { m_bPassed = value; }
        }
        public CAOTFDeviceInfoStructure AOTFdevice
        {
            get { return m_AOTFdevice; }
            set { m_AOTFdevice = value; }
        }
        public CAOTFVoltageTestResult()
        {
            m_AOTFdevice = null;
            m_bPassed = false;
        }

    }
}
