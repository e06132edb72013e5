using System.Xml;
using GUISubject.PostMessages;

namespace GUISubject.Interfaces
{
	/// <summary>
	/// Handles one category of synchronous hardware-server messages given as XML.
	/// </summary>
	public interface IHWServerSyncMessageProcessor
	{
		/// <summary> Process the message for this category. </summary>
		/// <param name="node"> associated xml node. </param>
		int ProcessMessage(XmlNode node, PostMessage_BlockMainUI PME);

		/// <summary> Ask if message can processed at this time. </summary>
		bool AllowMessageBeingProcessed(XmlNode node, PostMessage_BlockMainUI PME);
	}
}
