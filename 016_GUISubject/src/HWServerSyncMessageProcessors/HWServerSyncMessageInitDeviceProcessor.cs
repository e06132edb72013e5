/*
 * Forwards "InitDevice" nodes from the hardware server as a fired PostMessage_HWMessageInitDevice
 * carrying the node's Message attribute, and always returns 0.
 */
using System.Xml;
using GUISubject;
using GUISubject.Interfaces;
using GUISubject.PostMessages;

namespace GUISubject.HWServerSyncMessageProcessors
{
	public class HWServerSyncMessageInitDeviceProcessor : IHWServerSyncMessageProcessor
	{
		public bool AllowMessageBeingProcessed(XmlNode node, PostMessage_BlockMainUI PME)
		{
			return node.Name == "InitDevice";
		}

		public int ProcessMessage(XmlNode node, PostMessage_BlockMainUI PME)
		{
			string Message = node.Attributes["Message"].Value;
			PostMessage_HWMessageInitDevice PMIM = new PostMessage_HWMessageInitDevice();
			PMIM.Message = Message;
			PMIM.Fire();
			return 0;
		}
	}
}
