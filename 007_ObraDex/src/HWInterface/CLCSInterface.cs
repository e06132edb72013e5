/*
 * Lazily created singleton that takes the TCS library object from the hardware server connection
 * when first constructed. It forwards beep and version calls to that object. If the object is
 * null, BeepLCS skips the beep but still returns true, and GetVersion returns an empty string.
 */
using ObraDex.Global;
using System;
using System.Windows.Forms;

namespace ObraDex.HWInterface
{
  class CLCSInterface
  {

    private static CLCSInterface m_instance;

    public static CLCSInterface GetInstance()
    {
      if (m_instance == null)
      {
        m_instance = new CLCSInterface();
      }
      return m_instance;
    }

    private CLCSInterface()
    {
      InitLCS();
    }
    
    private void InitLCS()
    {
      m_theTCSLib = HWServerConnection.ServerInterface.Instance().TcsLib;
    }

    public bool BeepLCS()
    {
      if (m_theTCSLib != null)
      {
        ((TCSLIB.ITCS)m_theTCSLib).Beep();
      }

      return true;
    }

    public string GetVersion()
    {
      string sLCS;
      sLCS = string.Empty;

      if (m_theTCSLib != null)
      {
        sLCS = ((TCSLIB.ITCS)m_theTCSLib).Version;
      }

      return sLCS;
    }

    private TCSLIB.TCS m_theTCSLib;
  }
}
