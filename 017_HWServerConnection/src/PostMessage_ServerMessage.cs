/*
 * Tags a message with a MessageType and passes it to MessageDecoupler.PostMessage on Fire;
 * GetHandler returns the handler MessageDecoupler keeps for this message type.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
	/// <summary>
	/// Message announcing Need for new ServerState Refresh.
	/// </summary>
	class PostMessage_ServerMessage : IPostMessage
	{
		public enum MessageType
		{
			ServerTreeMessage = 0,
			AsyncMessage = 1
		};

		public MessageType Type;
		public PostMessage_ServerMessage(MessageType Type)
		{
			this.Type = Type;
		}

		static public PostMessageEvent GetHandler()
		{
			return MessageDecoupler.GetHandler(typeof(PostMessage_ServerMessage));
		}

		public void Fire()
		{
			MessageDecoupler.PostMessage(this);
		}
	}
}
