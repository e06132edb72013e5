/*
 * Fire posts this instance through MessageDecoupler; GetHandler fetches the handler that
 * MessageDecoupler keeps for this type.
 */
namespace SoftwarePatterns
{
  class PostMessage_ObserverDecouple : IPostMessage
  {
    public Observer TheObserver;

    static public PostMessageEvent GetHandler()
    {
      return MessageDecoupler.GetHandler(typeof(PostMessage_ObserverDecouple));
    }

    public void Fire()
    {
      MessageDecoupler.PostMessage(this);
    }
  }
}
