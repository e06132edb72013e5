/*
 * Lazily created singleton. LCSBeep forwards to the CLCSInterface singleton and returns what
 * BeepLCS returns, which is always true.
 */
namespace ObraDex.HWInterface
{
  public class CHWServerInterface
  {
    private static CHWServerInterface m_instance;

    public static CHWServerInterface GetInstance()
    {
      if (m_instance == null)
      {
        m_instance = new CHWServerInterface();
      }
      return m_instance;
    }

    private CHWServerInterface()
    {
    }

    public bool LCSBeep()
    {
      bool bResult = true;
      bResult = CLCSInterface.GetInstance().BeepLCS();
      return bResult;
    }
  }
}
