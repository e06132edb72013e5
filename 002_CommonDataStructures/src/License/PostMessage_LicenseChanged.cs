using SoftwarePatterns ;

namespace CommonDataStructures.License
{
  /// <summary>
  /// called when common dialog license transfer is done
  /// </summary>
  public class PostMessage_LicenseChanged : IPostMessage
  {
    /// <summary>
    /// added handler for this message
    /// </summary>
    /// <returns></returns>
    static public PostMessageEvent GetHandler()
    {
      // Handlers are registered per message type, so all subscribers to this type receive every
      // Fire.
      return MessageDecoupler.GetHandler( typeof( PostMessage_LicenseChanged ) );
    }

    /// <summary>
    /// post message
    /// </summary>
    public void Fire ()
    {
       MessageDecoupler.PostMessage( this ) ;
    }
  }
}
