/*
 * Carries a server error as an Array plus an XmlDocument. Fire hands it to
 * MessageDecoupler.PostMessage, FireSync hands it to SendMessage, and GetHandler fetches the
 * handler kept for this type.
 */
using System;
using SoftwarePatterns;
using System.Xml;

namespace HWServerConnection
{
	public class PostMessage_ServerErrorMessage : IPostMessage
	{
		public System.Array Array;
		public System.Xml.XmlDocument XMLDocument;

		static public PostMessageEvent GetHandler()
		{
			return MessageDecoupler.GetHandler(typeof(PostMessage_ServerErrorMessage));
		}

		public void Fire()
		{
			MessageDecoupler.PostMessage(this);
		}

		public void FireSync()
		{
			MessageDecoupler.SendMessage( this );
		}
	}
}
