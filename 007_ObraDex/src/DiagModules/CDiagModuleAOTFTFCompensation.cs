/*
 * Runs a diagnostic on the temperature compensation of the AOTF devices the hardware layer
 * reports, and sends the outcome to RemoteCare. Init loads the device list into m_AOTFDevices,
 * which Start then needs. Start keeps only CTI-driver devices other than the two AOBS crystals and
 * rates each through AOTFTFCompensation. It then builds a readable text item and a packed hex item
 * from the results. The status ends as success only when at least one device was tested and every
 * tested device passed, and an error raises an alarm if alarms are enabled.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace ObraDex.DiagModules
{
  /// <summary>
  /// Description of CDiagModuleAOTFTFCompensation.
  /// </summary>
  public class CDiagModuleAOTFTFCompensation : ObraDex.DiagModules.CBasicDiagModule
  {
    #region constructor
    /// <summary>
    /// constructor
    /// </summary>
    public CDiagModuleAOTFTFCompensation(string sName)
    {
      sDiagModuleName = sName;
    } // end CDiagModuleAOTFTFCompensation
    #endregion

    #region methods override
    /// <summary>
    /// reads the list of AOTF devices
    /// </summary>
    protected override bool Init()
    {
      bool bRet = false;

      CDiagModuleStatus DiagStatus = getDiagStatus();
      // Status starts as error, so it only becomes success if the hardware layer returns a device
      // list.
      DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
      DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;

      m_AOTFDevices = HWInterface.CAOTFDeviceInfo.GetInstance().GetDeviceInfo();


      // Any non-null list counts as success, even an empty one.
      if (m_AOTFDevices != null)
      {        
        DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
        bRet = true;
      }
      else
      {
        ObraDex.Debug.CLogger.GetInstance().LogAppend(
          sDiagModuleName,
          ObraDex.Debug.CLogger.eLogLevel.eEnabled,
          System.DateTime.Now,
          "No AOTFs found");
      }
      return bRet;
    }// end Init
    
    protected override bool Deinit()
    {
      bool bRet = false;
      CDiagModuleStatus DiagStatus = getDiagStatus();

      DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
      DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;

      bRet = true;

      return bRet;
    }// end Deinit
    
    protected override bool Start()
    {
      bool bRet = false;
      ArrayList AOTFTFCompensationResult = new ArrayList();

      CDiagModuleStatus DiagStatus = getDiagStatus();
      DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
      DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;

      // Walks the list that Init stored.
      foreach (HWInterface.CAOTFDeviceInfoStructure device in m_AOTFDevices)
      {
        // IsCTIDriver accepts every name in the CAOTFIDs table except the generic "AOTF". With
        // both AOBS crystals also excluded, this leaves UV, Visible, IR, WLL and the two Ext
        // devices.
        if (HWInterface.CAOTFIDs.IsCTIDriver(device.sName) && 
            device.sName != HWInterface.CAOTFIDs.IDtoString((short)HWInterface.CAOTFIDs.eAOTFID.AOBSCrystal1) &&
            device.sName != HWInterface.CAOTFIDs.IDtoString((short)HWInterface.CAOTFIDs.eAOTFID.AOBSCrystal2)
           )
        {	      
          CAOTFTFCompensationTestResult AOTFResult = new CAOTFTFCompensationTestResult();
          AOTFResult = AOTFTFCompensation(device);
          string message = "AOTFTFCompensation on " + device.sName  + "Result: " + AOTFResult.bPassed.ToString();
          ObraDex.Debug.CLogger.GetInstance().LogAppend(
            sDiagModuleName,
            ObraDex.Debug.CLogger.eLogLevel.eVerbose,
            System.DateTime.Now,
            message);
          AOTFTFCompensationResult.Add(AOTFResult);
        }//end if isCTIDriver
      }//end foreach AOTFDevice

      //save results to RemoteCare
      string sTestResult = string.Empty;
      string sResultValues = string.Empty;
      // bFirstrun controls both the separators and the seeding of the overall pass/fail chain
      // below.
      bool bFirstrun = true;  
      // With no tested devices the loop is skipped: bRet stays false, status stays error from the
      // start of Start, and empty strings are sent.
      foreach (CAOTFTFCompensationTestResult AOTFResult in AOTFTFCompensationResult)
      {
        // append separator except on the first run
        if (!bFirstrun)
        {
          sTestResult += ", ";
          sResultValues += ", ";
        }

        // first part is a string for display in remote care
        if (AOTFResult.bPassed)
        {
          sTestResult += (AOTFResult.AOTFdevice.sName + "=" + "Passed");
        }
        else
        {
          // A failing device also reports its compensation mode name, e.g. "IR AOTF=Failed-not
          // calibrated".
          sTestResult += (AOTFResult.AOTFdevice.sName + "=" + "Failed-" + HWInterface.CAOTFIDs.CompIDtoString((ushort)AOTFResult.AOTFdevice.nTempCompMode));
        }

        // second part is a hex value for the hardware device (displayed in field engineering screen)
        Byte PortNumber = Convert.ToByte(AOTFResult.AOTFdevice.nAOTFPort);
        // Convert.ToByte throws OverflowException for values above 255, and that exception would
        // leave Start.
        Byte CompID = Convert.ToByte(AOTFResult.AOTFdevice.nTempCompMode);
        // Packs the port into bits 24-31, the compensation mode into bits 16-23 and pass/fail into
        // bit 0. Example: port 2, mode 3 (CALIBRATED), passed gives 0x02030001, written as
        // "0x02030001".
        UInt32 iresult = ((UInt32)PortNumber << 24 | (UInt32)CompID << 16 | Convert.ToUInt32(AOTFResult.bPassed));
        sResultValues += ("0x" + iresult.ToString("X8"));

        // overall result
        if (AOTFResult.bPassed == true && (bFirstrun || bRet))
        {
          // Reached only when this device passed and it is either the first device or all earlier
          // ones passed.
          DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
          bRet = true;
        }
        else
        {
          // After one failure bRet stays false, because later passes need bRet already true. For
          // pass, fail, pass the result runs true, false, false.
          DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eError;
          bRet = false;
        }
        
        bFirstrun = false;
      }

      // The text item lists entries separated by commas, e.g. "UV AOTF=Passed, IR AOTF=Failed-no
      // TempSensor found".
      SendDataItemtoRemoteCare(TCSLIB.ERemoteCareDataItemID.AOTFTF_TXT, sTestResult);
      SendDataItemtoRemoteCare(TCSLIB.ERemoteCareDataItemID.AOTFTF_VALUE, sResultValues);

      // send alarm if there is an error
      if ((bAlarmEnabled == true) && (DiagStatus.ErrorCode.eDiagError == CDiagError.eDiagErrorCode.eError))
      {
        // The alarm is sent only when bAlarmEnabled is set and the final status is error, which
        // includes the case with no tested devices.
        string testname = "AOTFTFCompensation";
        string sMessage = "DiagModule AOTFTFCompensation failed";
        SendAlarmtoRemoteCare(testname, sMessage);
      }

      return bRet;
    }// end Start
    
    protected override bool Stop()
    {
      return true;
    }//end Stop
    
    protected override bool Backup()
    {
      CDiagModuleStatus DiagStatus = getDiagStatus();
      // No data is changed, so Backup and Restore only record the step and success.
      DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;
      DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
      return true;
    }//end Backup
    
    protected override bool Restore()
    {
      CDiagModuleStatus DiagStatus = getDiagStatus();
      DiagStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;
      DiagStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
      return true;
    }//end Restore

    protected override void OnFinished(DiagModuleFinishedEventArgs e)
    {
      base.OnFinished(e);
    }// end OnFinished
    #endregion

    #region private members
    // CAOTFDeviceInfo
    private ArrayList m_AOTFDevices;
    #endregion

    #region AOTF specific functions
    /// <summary>
    /// This function checks the temperature compensation of the given AOTF device
    /// </summary>
    private CAOTFTFCompensationTestResult AOTFTFCompensation(HWInterface.CAOTFDeviceInfoStructure AOTFDevice)
    {
      // Decides by mode. CALIBRATED uses the device's own CheckTempCoeff result and NOTPOSSIBLE
      // counts as a pass. NOTCALIBRATED and NOTEMPSENOR fail, and any other mode value keeps the
      // constructor's default of false.
      CAOTFTFCompensationTestResult AOTFResult = new CAOTFTFCompensationTestResult();
      AOTFResult.AOTFdevice = AOTFDevice;
      if (AOTFDevice.nTempCompMode == (ushort)HWInterface.CAOTFIDs.eAOTFTempCompMode.CALIBRATED)
      {
        AOTFResult.bPassed = AOTFResult.AOTFdevice.CheckTempCoeff();
      }
      
      if (AOTFDevice.nTempCompMode == (ushort)HWInterface.CAOTFIDs.eAOTFTempCompMode.NOTPOSSIBLE)
      {
        AOTFResult.bPassed = true;
      }
      if (AOTFDevice.nTempCompMode == (ushort)HWInterface.CAOTFIDs.eAOTFTempCompMode.NOTCALIBRATED)
      {
        AOTFResult.bPassed = false;
      }
      if (AOTFDevice.nTempCompMode == (ushort)HWInterface.CAOTFIDs.eAOTFTempCompMode.NOTEMPSENOR)
      {
        AOTFResult.bPassed = false;
      }

      return AOTFResult;
    } // end AOTFTFCompensation
    #endregion

  }//end of class CDiagModuleAOTFTFCompensation


  /// <summary>
  /// This class contains the result of the AOTF TF compensation test of one device
  /// </summary>
  class CAOTFTFCompensationTestResult
  {
    private bool m_bPassed;
    private HWInterface.CAOTFDeviceInfoStructure m_AOTFdevice;

    public bool bPassed
    {
      get { return m_bPassed; }
      set { m_bPassed = value; }
    }

    public HWInterface.CAOTFDeviceInfoStructure AOTFdevice
    {
      get { return m_AOTFdevice; }
      set { m_AOTFdevice = value; }
    }

    /// <summary>
    /// Defaults to failed with no device attached until AOTFTFCompensation fills both fields.
    /// </summary>
    public CAOTFTFCompensationTestResult()
    {
      m_AOTFdevice = null;
      m_bPassed = false;
    }

  } // end class CAOTFTFCompensationTestResult


}//end of namespace
