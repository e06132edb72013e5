/*
 * Checks the confocal detectors' PMT channels and reports the outcome to remote care. Init builds
 * CPMT objects from the server state tree, and Backup reads each channel's current high voltage,
 * LED and offset into them. Start runs TestPMT on each channel: it reads the offset and, for
 * non-FLIM channels, measures averaged ADC readings at 0 V, at 330 V and during an LED ramp. Each
 * step drives the hardware through CFirmwareInterface and then writes the backed-up levels back,
 * so Backup must run before Start. Start joins the CPMTTestResult records into two strings, sends
 * both, and alarms on failure.
 */
using System;
using System.Collections.Generic;

using ObraDex.Global.Remoting;
using ObraDex.Common.Remoting;

using ObraDex.Global.Defines;
using ObraDex.AppState;
using ObraDex.Communications;
using ObraDex.Global.Globals;
using ObraDex.DataItemCollector;
using ObraDex.Global.Exceptions;

using ObraDex.Util.LMML;

using ObraDex.Debug;
using ObraDex.Global.Environment;
using ObraDex.Global.Enums;

using ObraDex.Common;
using HWServerConnection;
using ObraDex.Manager;
using ObraDex.HWInterface;

namespace ObraDex.DiagModules
{
    /// <summary>
    /// Diagnostic module with the Init, Backup, Start, Stop, Restore and Deinit steps of
    /// CBasicDiagModule; each step records its step code and error code in the shared diag status.
    /// </summary>
    public class CDiagModulePMTTest : CBasicDiagModule
    {
        /// <summary>
        /// Detectors found by Init through getPMTs; Backup fills their backup fields and Start
        /// tests them in list order.
        /// </summary>
        private List<CPMT> m_lPMTs = new List<CPMT>();
        /// <summary>
        /// One result per tested PMT, rebuilt on every Start and in the same order as m_lPMTs.
        /// </summary>
        private List<CPMTTestResult> m_lTestResults = new List<CPMTTestResult>();

        /// <summary>
        /// Number of samples the firmware averages for each ADC reading in getMeanADCValue.
        /// </summary>
        private int m_nADCValuesCount = 256;
        
        /// <summary>
        /// Exclusive bounds for the offset read back from the firmware: only 34001 to 39999 passes.
        /// </summary>
        private int m_nTestOffsetMin = 34000;
        private int m_nTestOffsetMax = 40000;

        /// <summary>
        /// Exclusive bounds for the averaged ADC reading in both the 0 V and 330 V checks: only 21
        /// to 119 passes.
        /// </summary>
        private int m_nTestHVADCmeanValueMin = 20;
        private int m_nTestHVADCmeanValueMax = 120;
        
        /// <summary>
        /// LED ramp in CheckLED: it starts at 32000 and rises by 250 per reading until the averaged
        /// ADC reaches 500 or the LED value reaches 48000.
        /// </summary>
        private int m_nLEDValueStart = 32000;
        private int m_nLEDValueMin = 32000;
        private int m_nLEDValueMax = 48000;
        private int m_nLEDValueSteps = 250;
        private int m_nLEDADCMeanValue = 500;
        
        /// <summary>
        /// Full-scale voltage for CalcHVDacValue: this many volts maps to UInt16.MaxValue.
        /// </summary>
        private int m_nHVMaxValue = 1250;

        public CDiagModulePMTTest(string sName)
        {
            this.sDiagModuleName = sName;
        }

        /// <summary>
        /// Fails with eError when getPMTs finds no usable detector, and then only logs the cause.
        /// </summary>
        protected override bool Init()
        {
            bool bRet = false;
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;
           
            // Replaces the list each time Init runs, so detectors added or removed since the last
            // run are picked up.
            this.m_lPMTs = this.getPMTs();
            
            if (this.m_lPMTs.Count > 0)
            {
                diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
                bRet = true;
            }
            else
            {
                ObraDex.Debug.CLogger.GetInstance().LogAppend(this.sDiagModuleName, ObraDex.Debug.CLogger.eLogLevel.eEnabled, DateTime.Now, "No PMTs found");
            }
           
            return bRet;
        }

        protected override bool Deinit()
        {
            bool bRet = false;
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eDeInit;

            bRet = true;

            return bRet;
        }

        /// <summary>
        /// BackupPMTs always returns true, so this step reports success whenever it runs.
        /// </summary>
        protected override bool Backup()
        {
            bool bRet = false;
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;

            if (BackupPMTs())
            {
                diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Returns true only if every PMT passes all four checks; an empty list leaves bRet false
        /// and the error code at eError.
        /// </summary>
        protected override bool Start()
        {
            bool bRet = false;
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;

            // Clears results from the previous run so the reported strings only hold this run's
            // detectors.
            this.m_lTestResults.Clear();
            foreach (CPMT PMT in this.m_lPMTs)
            {
                CPMTTestResult testResult = this.TestPMT(PMT);
                string sLogMessage = "TestPMT on " + PMT.sName;
                ObraDex.Debug.CLogger.GetInstance().LogAppend(this.sDiagModuleName, ObraDex.Debug.CLogger.eLogLevel.eVerbose, DateTime.Now, sLogMessage);

                this.m_lTestResults.Add(testResult);
            }

            string resultString = string.Empty;
            string valueString = string.Empty;

            // bFirst puts the ", " separator between entries but not before the first one.
            bool bFirst = true;
            foreach (CPMTTestResult testResult in this.m_lTestResults)
            {
                if (bFirst == false)
                {
                    resultString += ", ";
                    valueString += ", ";
                }
                
                resultString += testResult.sName + "=";
                // Value entry format is offset-ADC0V-ADC330V-LED, for example "36000-50-60-33250"
                // for one channel.
                valueString += testResult.nOffset + "-" + testResult.nADCValue0V + "-" + testResult.nADCValue330V + "-" + testResult.nLEDValue;

                // A channel passes only if all four range flags are true; channels that skip the
                // three measuring checks have those flags forced to true in TestPMT.
                if (testResult.bOffsetinRange && testResult.bADC0VinRange && testResult.bADC330VinRange && testResult.bLEDinRange)
                {
                    // Sonderbehandlung wegen BZ 5657
                    if (testResult.bIsFLIMDetector)
                    {
                        resultString += "FLIMDetector";
                    }
                    else if (testResult.bIsAPDDetector)
                    {
                        resultString += "APDDetector";
                    }
                    else if (testResult.bIsHPDDetector)
                    {
                        resultString += "HPDDetector";
                    }
                    else
                    {
                        resultString += "Passed";
                    }

                    // On the first entry this sets true; after that it keeps the earlier value, so
                    // one failure keeps bRet false for the rest of the loop. Example: pass, fail,
                    // pass gives true, false, false.
                    bRet = bFirst || bRet;
                    diagModuleStatus.ErrorCode.eDiagError = bRet ? CDiagError.eDiagErrorCode.eSuccess : CDiagError.eDiagErrorCode.eError;
                }
                else
                {
                    // Lists each failed check after "Failed-", for example
                    // "PMT2=Failed-OffsetTest;0VTest;".
                    resultString += "Failed-";
                    if (!testResult.bOffsetinRange)
                    { resultString += "OffsetTest;"; }

                    if (!testResult.bADC0VinRange)
                    { resultString += "0VTest;"; }

                    if (!testResult.bADC330VinRange)
                    { resultString += "330VTest;"; }

                    if (!testResult.bLEDinRange)
                    { resultString += "330VLEDTest;"; }

                    bRet = false;
                    diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
                }

                bFirst = false;
            }

            // Both strings are sent even when a test failed, so remote care also gets the raw
            // values for failing channels.
            this.SendDataItemtoRemoteCare(TCSLIB.ERemoteCareDataItemID.eRemoteCareDataItemIDdmPMTTESTRESULT, resultString);
            this.SendDataItemtoRemoteCare(TCSLIB.ERemoteCareDataItemID.eRemoteCareDataItemIDdmPMTTESTVALUES, valueString);

            // The alarm depends on the error code and not on bRet, but the loop keeps them in
            // step, so any failed channel raises it.
            if(this.bAlarmEnabled && diagModuleStatus.ErrorCode.eDiagError == CDiagError.eDiagErrorCode.eError)
            {
                string sID = "PMTTest";
                string sMessage = "DiagModule PMTTest failed";
                this.SendAlarmtoRemoteCare(sID, sMessage);
            }
          
            return bRet;
        }

        protected override bool Stop()
        {
            bool bRet = true;
            return bRet;
        }

        /// <summary>
        /// Does not write anything to the hardware, because each Check method already restores the
        /// backed-up levels after its measurement.
        /// </summary>
        protected override bool Restore()
        {
            bool bRet = true;
            CDiagModuleStatus diagModuleStatus = this.getDiagStatus();
            diagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
            diagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;
            return bRet;
        }

        protected override void OnFinished(DiagModuleFinishedEventArgs e)
        {
            base.OnFinished(e);
        }

        /// <summary>
        /// Runs the offset check on every channel. The 0 V, 330 V and LED checks run only on
        /// non-FLIM channels 0 to 4, in that order, and each check restores the backed-up levels
        /// before the next one starts.
        /// </summary>
        private CPMTTestResult TestPMT(CPMT PMT)
        {
            CPMTTestResult testResult = new CPMTTestResult(PMT.sName);

            this.CheckOffset(testResult, PMT);

            // getPMTs already keeps only channels 0 to 4, so in practice this branch skips only
            // FLIM detectors.
            if (PMT.nChannel >= 0 && PMT.nChannel <= 4 && !PMT.bIsFLIMDetector)
            {
                this.Check0V(testResult, PMT);
                this.Check330V(testResult, PMT);
                this.CheckLED(testResult, PMT);
            }
            else
            {
                // Channels that skip the measurements count as passed on these three checks, so
                // their overall result depends only on the offset.
                testResult.bADC0VinRange = true;
                testResult.bADC330VinRange = true;
                testResult.bLEDinRange = true;
            }

            // Sonderbehandlung wegen BZ 5657
            testResult.bIsFLIMDetector = PMT.bIsFLIMDetector;
            testResult.bIsAPDDetector = PMT.bIsAPDDetector;
            testResult.bIsHPDDetector = PMT.bIsHPDDetector;

            return testResult;
        }

        /// <summary>
        /// Reads the offset only and does not change it. In SPE mode GetPMTOffset returns -1, which
        /// is out of range, so this check fails there.
        /// </summary>
        private void CheckOffset(CPMTTestResult testResult, CPMT PMT)
        {
            int nOffsetValue = CFirmwareInterface.GetPMTOffset(PMT.nChannel);

            testResult.nOffset = nOffsetValue;

            if (this.m_nTestOffsetMin < nOffsetValue && nOffsetValue < this.m_nTestOffsetMax)
            {
                testResult.bOffsetinRange = true;
            }
            else
            {
                testResult.bOffsetinRange = false;
            }
        }

        /// <summary>
        /// With high voltage and LED both at zero, the averaged ADC reading has to fall between 21
        /// and 119 to pass.
        /// </summary>
        private void Check0V(CPMTTestResult testResult, CPMT PMT)
        {
            CFirmwareInterface.SetPMTHV(PMT.nChannel, 0);
            CFirmwareInterface.SetPMTLed(PMT.nChannel, 0);
            // Sets the offset to the backed-up value so that this reading uses the offset that was
            // active before the test.
            CFirmwareInterface.SetPMTOffset(PMT.nChannel, PMT.nBackupOffset);

            int nADCValue = this.getMeanADCValue(PMT);

            testResult.nADCValue0V = nADCValue;

            if (this.m_nTestHVADCmeanValueMin < nADCValue && nADCValue < this.m_nTestHVADCmeanValueMax)
            {
                testResult.bADC0VinRange = true;
            }
            else
            {
                testResult.bADC0VinRange = false;
            }

            //Backup
            CFirmwareInterface.SetPMTHV(PMT.nChannel, PMT.nBackupHVoltageLevel);
            // Restores the levels captured by BackupPMTs. Without a prior Backup they are the CPMT
            // defaults of zero.
            CFirmwareInterface.SetPMTLed(PMT.nChannel, PMT.nBackupLEDLevel);
            CFirmwareInterface.SetPMTOffset(PMT.nChannel, PMT.nBackupOffset);
        }

        private void Check330V(CPMTTestResult testResult, CPMT PMT)
        {
            // CalcHVDacValue(330) gives 330 * 65535 / 1250 = 17301 after integer division.
            CFirmwareInterface.SetPMTHV(PMT.nChannel, this.CalcHVDacValue(330));
            // The LED is off here, so the reading reflects 330 V on the PMT alone; it has to pass
            // the same 21 to 119 window as the 0 V check.
            CFirmwareInterface.SetPMTLed(PMT.nChannel, 0);
            CFirmwareInterface.SetPMTOffset(PMT.nChannel, PMT.nBackupOffset);

            int nADCValue = this.getMeanADCValue(PMT);

            testResult.nADCValue330V = nADCValue;

            if (this.m_nTestHVADCmeanValueMin < nADCValue && nADCValue < this.m_nTestHVADCmeanValueMax)
            {
                testResult.bADC330VinRange = true;
            }
            else
            {
                testResult.bADC330VinRange = false;
            }

            //Backup
            CFirmwareInterface.SetPMTHV(PMT.nChannel, PMT.nBackupHVoltageLevel);
            // Restores the backed-up levels, as in Check0V.
            CFirmwareInterface.SetPMTLed(PMT.nChannel, PMT.nBackupLEDLevel);
            CFirmwareInterface.SetPMTOffset(PMT.nChannel, PMT.nBackupOffset);
        }

        /// <summary>
        /// Raises the LED from 32000 in steps of 250 while the PMT is at 330 V, until the averaged
        /// ADC reaches 500. The LED value where that happened is the result.
        /// </summary>
        private void CheckLED(CPMTTestResult testResult, CPMT PMT)
        {
            int nADCValue = 0;
            int nLEDValue = this.m_nLEDValueStart;

            CFirmwareInterface.SetPMTHV(PMT.nChannel, this.CalcHVDacValue(330));
            CFirmwareInterface.SetPMTLed(PMT.nChannel, nLEDValue);
            CFirmwareInterface.SetPMTOffset(PMT.nChannel, PMT.nBackupOffset);


            // The reading is taken before the step, so the reported LED value is always one step
            // above the setting that gave the last reading. Example: if the first reading at 32000
            // is already 500 or more, nLEDValue becomes 32250.
            do
            {
                nADCValue = this.getMeanADCValue(PMT);
                // The LED is raised after each reading, so when the loop ends the hardware holds
                // one step more than the last value that was measured; the restore below undoes
                // this.
                nLEDValue += this.m_nLEDValueSteps;
                CFirmwareInterface.SetPMTLed(PMT.nChannel, nLEDValue);
            }
            while ((nADCValue < this.m_nLEDADCMeanValue) && (nLEDValue < this.m_nLEDValueMax));

            testResult.nLEDValue = nLEDValue;

            // If the ADC never reaches 500, the loop stops at 32000 + 64 * 250 = 48000, and the
            // exclusive upper bound makes the check fail.
            if (this.m_nLEDValueMin < nLEDValue && nLEDValue < this.m_nLEDValueMax)
            {
                testResult.bLEDinRange = true;
            }
            else
            {
                testResult.bLEDinRange = false;
            }

            //Backup
            CFirmwareInterface.SetPMTHV(PMT.nChannel, PMT.nBackupHVoltageLevel);
            CFirmwareInterface.SetPMTLed(PMT.nChannel, PMT.nBackupLEDLevel);
            CFirmwareInterface.SetPMTOffset(PMT.nChannel, PMT.nBackupOffset);
        }
    
        /// <summary>
        /// Builds a CPMT for each detector in the server state's confocal detector list and keeps
        /// only the channels the test can drive.
        /// </summary>
        private List<CPMT> getPMTs()
        {
            List<CPMT> listPMTS = new List<CPMT>();

            foreach (ServerStateNode_Detector detector in ServerStateNode_Root.Instance.Confocal.DetectorList)
            {
                CPMT PMT = new CPMT();
                // Subtracts one from the detector channel number, so detector channel 1 becomes
                // firmware channel 0.
                PMT.nChannel = (int)((SoftwarePatterns.ISubjectEntryReadOnly)detector.Channel).Get() - 1;
                PMT.sName = (string)((SoftwarePatterns.ISubjectEntryReadOnly)detector.ChannelName).Get();
                PMT.bIsFLIMDetector = (bool)((SoftwarePatterns.ISubjectEntryReadOnly)detector.IsFlimDetector).Get();
                PMT.bIsAPDDetector = detector.IsAPDDetector.Value;
                PMT.bIsHPDDetector = detector.IsHPDDetector.Value;

                // Keeps firmware channels 0 to 4 (detector channels 1 to 5) and leaves out APD and
                // HPD detectors. FLIM detectors stay in the list and get only the offset check.
                if (PMT.nChannel >= 0 && PMT.nChannel <= 4 && !PMT.bIsAPDDetector && !PMT.bIsHPDDetector)
                {
                    listPMTS.Add(PMT);
                }
            }

            return listPMTS;
        }

        /// <summary>
        /// Fills the backup fields that every Check method writes back after measuring. It has to
        /// run before Start or those methods restore zeros.
        /// </summary>
        private bool BackupPMTs()
        {
            for (int i = 0; i < this.m_lPMTs.Count; i++)
            {
                this.m_lPMTs[i].nBackupHVoltageLevel = CFirmwareInterface.GetPMTHV(this.m_lPMTs[i].nChannel);
                this.m_lPMTs[i].nBackupLEDLevel = CFirmwareInterface.GetPMTLed(this.m_lPMTs[i].nChannel);
                this.m_lPMTs[i].nBackupOffset = CFirmwareInterface.GetPMTOffset(this.m_lPMTs[i].nChannel);

                // A reading of -1, which GetPMTLed returns in SPE mode, is stored as 0 so that the
                // later restore does not send -1 as an LED level.
                if (this.m_lPMTs[i].nBackupLEDLevel == -1)
                {
                    this.m_lPMTs[i].nBackupLEDLevel = 0;
                }
            }

            return true;
        }

        /// <summary>
        /// Asks the firmware for the average of m_nADCValuesCount samples and returns the first
        /// array element; in SPE mode that element is -1.
        /// </summary>
        private int getMeanADCValue(CPMT PMT)
        {
            int[] aADCValues = CFirmwareInterface.GetPMTADC(PMT.nChannel, this.m_nADCValuesCount, CEnums.ePMTADCMode.eGetAverageOfSamples);
            return aADCValues[0];
        }

        /// <summary>
        /// Converts volts to a 16-bit DAC value as a linear fraction of m_nHVMaxValue.
        /// </summary>
        private int CalcHVDacValue(int nHVValue)
        {
            int nReturn = 0;
            // Multiplies before dividing to keep precision. The int product stays within range
            // only for inputs up to 32768, and 330 is the only value passed here.
            nReturn = (nHVValue * UInt16.MaxValue) / this.m_nHVMaxValue;

            return nReturn;
        }
    }

    /// <summary>
    /// Holds the outcome for one channel: the raw value and pass flag of each check, plus the
    /// detector-type flags that Start uses for its label. The Check methods fill it and Start reads
    /// it.
    /// </summary>
    class CPMTTestResult
    {
        private string m_sName;
        
        private bool m_bOffsetinRange;
        private int m_nOffset;
        
        private bool m_bADC0VinRange;
        private int m_nADCValue0V;

        private bool m_bADC330VinRange;
        private int m_nADCValue330V;

        private bool m_bLEDinRange;
        private int m_nLEDValue;

        private bool m_bIsFLIMDetector;
        private bool m_bIsAPDDetector;
        private bool m_bIsHPDDetector;

        public bool bIsHPDDetector
        {
            get { return this.m_bIsHPDDetector; }
            set { this.m_bIsHPDDetector = value; }
        }
        public bool bIsAPDDetector
        {
            get { return this.m_bIsAPDDetector; }
            set { this.m_bIsAPDDetector = value; }
        }
        public bool bIsFLIMDetector
        {
            get { return this.m_bIsFLIMDetector; }
            set { this.m_bIsFLIMDetector = value; }
        }

        public string sName
        {
            get { return this.m_sName; }
            set { this.m_sName = value; }
        }

        public bool bOffsetinRange
        {
            get { return this.m_bOffsetinRange; }
            set { this.m_bOffsetinRange = value; }
        }
        public int nOffset
        {
            get { return this.m_nOffset; }
            set { this.m_nOffset = value; }
        }

        public bool bADC0VinRange
        {
            get { return this.m_bADC0VinRange; }
            set { this.m_bADC0VinRange = value; }
        }
        public int nADCValue0V
        {
            get { return this.m_nADCValue0V; }
            set { this.m_nADCValue0V = value; }
        }

        public int nADCValue330V
        {
            get { return this.m_nADCValue330V; }
            set { this.m_nADCValue330V = value; }
        }
        public bool bADC330VinRange
        {
            get { return this.m_bADC330VinRange; }
            set { this.m_bADC330VinRange = value; }
        }

        public bool bLEDinRange
        {
            get { return this.m_bLEDinRange; }
            set { this.m_bLEDinRange = value; }
        }
        public int nLEDValue
        {
            get { return this.m_nLEDValue; }
            set { this.m_nLEDValue = value; }
        }

        /// <summary>
        /// Starts every check as failed with a value of 0. Any check that TestPMT does not run or
        /// force to true therefore reports as failed.
        /// </summary>
        public CPMTTestResult(string sName)
        {
            this.m_sName = sName;

            this.m_bOffsetinRange = false;
            this.m_nOffset = 0;

            this.m_bADC0VinRange = false;
            this.m_nADCValue0V = 0;

            this.m_bADC330VinRange = false;
            this.m_nADCValue330V = 0;
            
            this.m_bLEDinRange = false;
            this.m_nLEDValue = 0;

            this.m_bIsFLIMDetector = false;
        }
    }

    /// <summary>
    /// Describes one detector channel: its name, firmware channel and type flags set by getPMTs,
    /// and the levels that BackupPMTs records for later restores.
    /// </summary>
    class CPMT
    {
        private string m_sName;
        private int m_nChannel;
        
        private int m_nBackupOffset;
        private int m_nBackupHVoltageLevel;
        private int m_nBackupLEDLevel;

        private bool m_bIsFLIMDetector;
        private bool m_bIsAPDDetector;
        private bool m_bIsHPDDetector;

        public bool bIsHPDDetector
        {
            get { return this.m_bIsHPDDetector; }
            set { this.m_bIsHPDDetector = value; }
        }

        public bool bIsAPDDetector
        {
            get { return this.m_bIsAPDDetector; }
            set { this.m_bIsAPDDetector = value; }
        }
        public bool bIsFLIMDetector
        {
            get { return this.m_bIsFLIMDetector; }
            set { this.m_bIsFLIMDetector = value; }
        }
        
        public string sName
        {
            get { return this.m_sName; }
            set { this.m_sName = value; }
        }

        public int nBackupOffset
        {
            get { return this.m_nBackupOffset; }
            set { this.m_nBackupOffset = value; }
        }

        public int nBackupLEDLevel
        {
            get { return this.m_nBackupLEDLevel; }
            set { this.m_nBackupLEDLevel = value; }
        }

        public int nBackupHVoltageLevel
        {
            get { return this.m_nBackupHVoltageLevel; }
            set { this.m_nBackupHVoltageLevel = value; }
        }

        public int nChannel
        {
            get { return this.m_nChannel; }
            set { this.m_nChannel = value; }
        }

        public CPMT()
        {
            this.m_sName = string.Empty;
            
            this.m_nBackupOffset = 0;
            this.m_nBackupHVoltageLevel = 0;
            this.m_nBackupLEDLevel = 0;
            this.m_nChannel = 0;

            this.m_bIsFLIMDetector = false;
            this.m_bIsAPDDetector = false;
            this.m_bIsHPDDetector = false;
        }
        
    }
}
