/*
 * Holds revision, platform and processor numbers, all zero, with bVersionInfoReady false until
 * something fills them.
 */
namespace ObraDex.HWInterface
{
  public class CCanDeviceVersionInfo
  {
    public ushort Revision;

    public uint Platform;

    public uint Processor;

    public bool bVersionInfoReady;

    public CCanDeviceVersionInfo()
    {
      Revision = 0;
      Platform = 0;
      Processor = 0;
      bVersionInfoReady = false;
    }
  }
}
