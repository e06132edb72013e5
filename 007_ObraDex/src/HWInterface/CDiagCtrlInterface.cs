using System;
using ObraDex.Global;

namespace ObraDex.HWInterface
{
  /// <summary>
  /// Description of CDiagCtrlInterface.
  /// </summary>
  internal class CDiagCtrlInterface
  {
    #region Enums
      #region eTargetBoard
      /// <summary>
      /// sets the target board the Diag Controller should switch to
      /// </summary>
      public enum eTargetBoard
      {
        MainBoard = 0,

        DetectorBoard = 1,

        AOTFBoard = 2,

        ExternalDetectorBoard = 3,

        NDDDetectorBoard = 4,
      }
      #endregion
      #region eVendorRequest
      /// <summary>
      /// packet: 
      /// bmRequestType: 11000000bin = 0xC0; Control type IN Vendor Request to device
      /// bRequest     : GET_FW_VERSION
      /// wValue       : 0x0000; unused
      /// wIndex       : 0x0000; unused
      /// wLength      : 0x0004; 4 bytes data
      /// </summary>
      public enum eVendorRequest
      {
        GET_FW_VERSION  = 0x02,

        GET_TDO_MASK    = 0x03,
        
        GET_USER_CODE   = 0x04,
        
        GET_XSVF_STATE  = 0x05,
        
        PREPARE_PLAYER  = 0x06,
        
        CONFIG_FPGA     = 0x07,
        
        TEST_CONNECTION = 0x08,
        
        SWITCH_TO_INT_DET = 0x09,
        
        SWITCH_TO_EXT_DET = 0x0A,
        
        SWITCH_TO_NDD_DET = 0x0B,
        
        SWITCH_TO_AOTF  = 0x0C,
        
        SWITCH_TO_MAIN  = 0x0D,
        
        SOFTRESET       = 0x0E,
        
        HARDRESET       = 0x0F,
        
        SET_CNVSS       = 0x10,

        GET_ADC         = 0x11,

        DIAG_VOLTAGES   = 0x12,

        GET_REGISTER    = 0x13,

        SET_REGISTER    = 0x14
      } // end enum eVendorRequest
      #endregion
      #region eVoltages
      public enum eVoltages
      {
        Voltage12V = 0,

        Voltage3V3 = 1,

        Voltage1V5 = 2,

        Voltage2V5 = 3,

        Voltage1V8 = 4
      }
      #endregion
    #endregion

    #region public functions

    #region constructor, singleton pattern
    /// <summary>
    /// Stays null unless the current system type is SystemType_TCS_SP_PL, so callers must check
    /// GetInstance for null.
    /// </summary>
    private static CDiagCtrlInterface m_instance;

    private CDiagCtrlInterface()
    {
      m_DrvUSBIO = new CDrvUSBIO();
    }

    /// <summary>
    /// The system type is queried on every call until an instance exists; on other systems this
    /// always returns null.
    /// </summary>
    public static CDiagCtrlInterface GetInstance()
    {
      if (m_instance == null)
      {
        TCSLIB.ESystemType eSysType = (TCSLIB.ESystemType)HWServerConnection.ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentSystemType.Get();
        if (eSysType == TCSLIB.ESystemType.SystemType_TCS_SP_PL)
        {
          m_instance = new CDiagCtrlInterface();
        }
      }
      return m_instance;
    }
    #endregion

    /// <summary>
    /// The setter lets callers mark the link as connected without Init opening the driver.
    /// </summary>
    public bool bConnected
    {
      get { return m_bConnected; }
      set { m_bConnected = value;}
    } // end bConnected

    /// <summary>
    /// Sets the connected flag only when the USBIO driver opens; on failure the flag keeps its old
    /// value.
    /// </summary>
    public bool Init()
    {
      bool bRet = false;

      // try to get a handle on the USBIO driver
      if (m_DrvUSBIO.Init() == true)
      {
        bRet = true;
        m_bConnected = true;
      }

      return bRet;
    } // end Init
        
    /// <summary>
    /// Calls the driver directly and does not check or change the connected flag.
    /// </summary>
    public bool Reset()
    {
      bool bRet = false;

      bRet = m_DrvUSBIO.ResetAndSetConfiguration();

      return bRet;
    } // end Reset
        
    /// <summary>
    /// The flag stays true if the driver fails to close.
    /// </summary>
    public bool Close()
    {
      bool bRet = false;

      if (m_DrvUSBIO.Close() == true)
      {
        bRet = true;
        m_bConnected = false;
      }

      return bRet;
    } // end Close

    /// <summary>
    /// A positive nLength makes it a read into bBuffer; zero or negative makes a write that carries
    /// only value and index. Returns false when not connected.
    /// </summary>
    public bool SendVendorRequest(eVendorRequest eRequest, int nValue, int nIndex, int nLength, ref byte[] bBuffer)
    {
      bool bRet = false;

      if (m_bConnected)
      {
        if (nLength > 0)
        {
          // read data
          bRet = m_DrvUSBIO.VendorRequestRead((int)eRequest, nValue, nIndex, nLength, ref bBuffer);
        }
        else
        {
          // write data
          bRet = m_DrvUSBIO.VendorRequestWrite((int)eRequest, nValue, nIndex);
        }
      }
      
      return bRet;
    } // end SendVendorRequest

    public String getLastError()
    {
      // return the last error from the wrapped driver
      return m_DrvUSBIO.getLastError();
    } // end getLastError

    /// <summary>
    /// Formats 4 bytes as rev-lo.rev-hi.hw-hi+hw-lo in hex, for example bytes {0x01,0x02,0x03,0x04}
    /// give "04.03.0102"; empty when not connected or the request fails.
    /// </summary>
    public String getFWVersion()
    {
      byte[] bGetData = new byte[4];
      String sVersion = String.Empty;

      if (m_bConnected)
      {
        // send the vendor request
        if (m_DrvUSBIO.SendSimpleVendorRequestRead((int)eVendorRequest.GET_FW_VERSION, ref bGetData) == true)
        {
          String revLo = string.Format("{0:X2}", bGetData.GetValue(3));
          String revHi = string.Format("{0:X2}", bGetData.GetValue(2));
          String HwLo  = string.Format("{0:X2}", bGetData.GetValue(1));
          String HwHi  = string.Format("{0:X2}", bGetData.GetValue(0));
          sVersion = revLo + "." + revHi + "." + HwHi + HwLo;
        }
      }
      return sVersion;
    } // end getFWVersion

    /// <summary>
    /// The 0xFF defaults make a missing or skipped read count as a failure.
    /// </summary>
    public bool VoltagesOK()
    {
      bool bRet = false;
      byte[] bGetData = new byte[2] {0xFF,0xFF};

      //check if the controller is initialized        
      if (m_bConnected)
      {
        // send the vendor request
        m_DrvUSBIO.SendSimpleVendorRequestRead((int)eVendorRequest.DIAG_VOLTAGES, ref bGetData);
      }
      
      // compare voltages
      for (int i = 0; i < bGetData.Length; i++)
      {
        // get the current voltage
        if (bGetData[i] == 0x00)
        {
          bRet = true;
        }
        else
        {
          bRet = false;
          break;
        }
      }
      
      return bRet;
    } // end VoltagesOK

    /// <summary>
    /// Returns {0xFF,0xFF} when not connected or when the driver leaves the buffer unchanged.
    /// </summary>
    public byte[] getDiagVoltages()
    {
      byte[] bGetData = new byte[2] {0xFF, 0xFF};

      //check if the controller is initialized        
      if (m_bConnected)
      {
        // send the vendor request
        m_DrvUSBIO.SendSimpleVendorRequestRead((int)eVendorRequest.DIAG_VOLTAGES, ref bGetData);
      }
      
      return bGetData;
    } // end getDiagVoltages

    /// <summary>
    /// Returns millivolts; when not connected the buffer stays zero and the result is 0.
    /// </summary>
    public int getSingleADCVoltage(eVoltages VoltageChannel)
    {
      int nRet = 0;
      byte[] bDataRead = new byte[2];
      short sValue;

      if (m_bConnected)
      {
        //sends sample request
        if (m_DrvUSBIO.VendorRequestRead((int)eVendorRequest.GET_ADC, (int)VoltageChannel, 0, bDataRead.Length, ref bDataRead) == false)
        {
          bDataRead = new byte[2];
        }
      }
      //convert read data to short
      sValue = BitConverter.ToInt16(bDataRead, 0);
      //multiply value with measurement amplification
      switch (VoltageChannel)
      {
        case eVoltages.Voltage12V:
          sValue *= 4;
          break;
        case eVoltages.Voltage3V3:
          sValue *= 3;
          break;
      }
      //calculates voltage = ADCReferenceVoltage*(Value/ADCMaxValue)
      nRet =  sValue * 3300 / (1024);

      return nRet;
    } // end getSingleADCVoltage
    
    #endregion

    #region private members
    private CDrvUSBIO m_DrvUSBIO;
    private bool m_bConnected;
    #endregion

  }// end CDiagCtrlInterface

}// end namespace
