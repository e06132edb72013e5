using System.Collections.Generic;
using System.Xml;
using GUISubject.Interfaces;
using GUISubject.PostMessages;
using SoftwarePatterns;

namespace GUISubject
{
	/// <summary>
	/// Hands the synchronous messages of the hardware server to the processors the application
	/// registers; the first processor that allows a message processes it.
	/// </summary>
	public class HWServerSyncMessageHandler
	{
		private static HWServerSyncMessageHandler m_Instance = null;

		private List<IHWServerSyncMessageProcessor> m_HWServerSyncMessageProcessors = new List<IHWServerSyncMessageProcessor>();

		private HWServerSyncMessageHandler()
		{
		}

		/// <summary>
		/// The singleton instance of this class.
		/// </summary>
		public static HWServerSyncMessageHandler Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new HWServerSyncMessageHandler();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// The registered processors, asked in the order they were added.
		/// </summary>
		public List<IHWServerSyncMessageProcessor> HWServerSyncMessageProcessors
		{
			get
			{
				return m_HWServerSyncMessageProcessors;
			}
		}

		/// <summary>
		/// Processes one message of the hardware server. The result goes back to the server;
		/// a message no processor takes gives 0.
		/// </summary>
		public int ProcessMessage(XmlNode node)
		{
			PostMessage_BlockMainUI PME = new PostMessage_BlockMainUI();
			foreach (IHWServerSyncMessageProcessor processor in m_HWServerSyncMessageProcessors)
			{
				if (processor.AllowMessageBeingProcessed(node, PME))
				{
					return processor.ProcessMessage(node, PME);
				}
			}
			DebugSystem.Trace("No processor for hardware server message: " + node.Name);
			return 0;
		}
	}
}
