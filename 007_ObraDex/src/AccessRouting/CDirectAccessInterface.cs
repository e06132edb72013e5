/*
 * Lazily created singleton that, on its first GetInstance call, fetches the shared hardware
 * interface singleton and keeps it in a protected field.
 */
namespace ObraDex.AccessRouting
{
  internal class CDirectAccessInterface
  {
    protected ObraDex.HWInterface.CHardwareInterface m_HWInterface;

    private static CDirectAccessInterface m_instance;

    public static CDirectAccessInterface GetInstance()
    {
      if (m_instance == null)
      {
        m_instance = new CDirectAccessInterface();
      }
      return m_instance;
    }

    private CDirectAccessInterface()
    {
      m_HWInterface = ObraDex.HWInterface.CHardwareInterface.GetInstance();
    }
  }
}
