using CommonDataStructures;

namespace GUISubject.Commands
{
	/// <summary>
	/// The image tool manager of the LIF file browser (the image tool that registers as
	/// "LifFileBrowser"): its Subject mirrors the browser's status (available, processing,
	/// progress, current and last result). Process-wide singleton: create it with Init after
	/// InterfaceManager.Init, release it with Exit; Instance is null before Init and after Exit.
	/// </summary>
	public class LIFBrowserManager : ImageToolManager
	{
		private static LIFBrowserManager m_Instance = null;

		private LIFBrowserManager()
			: base("LifFileBrowser")
		{
		}

		public static void Init()
		{
			if (m_Instance == null)
				m_Instance = new LIFBrowserManager();
		}

		public static void Exit()
		{
			if (m_Instance != null)
				m_Instance.Dispose();
			m_Instance = null;
		}

		public static LIFBrowserManager Instance
		{
			get { return m_Instance; }
		}
	}
}
