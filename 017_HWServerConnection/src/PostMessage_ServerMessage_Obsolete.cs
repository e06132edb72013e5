/*
 * Carries no data: its type alone is what Fire posts through MessageDecoupler and what GetHandler
 * looks up.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
	class PostMessage_ServerMessage_Obsolete : IPostMessage
	{
		static public PostMessageEvent GetHandler()
		{
			return MessageDecoupler.GetHandler(typeof(PostMessage_ServerMessage_Obsolete));
		}

		public void Fire()
		{
			MessageDecoupler.PostMessage(this);
		}
	}
}
