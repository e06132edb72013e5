using System;
using System.IO;
using SoftwarePatterns;
using CommonDataStructures;

namespace Viewer.Decorator
{
	/// <summary>
	/// Folders in which the ROI decorator's file dialogs open (Load ROIs, Save ROIs); they
	/// persist across runs.
	/// </summary>
	public class ParameterSafe_DecoratorROIs : ParameterSafe
	{
		private static ParameterSafe_DecoratorROIs m_Instance = new ParameterSafe_DecoratorROIs();

		private string m_LastLoadDirectory;
		private string m_LastSaveDirectory;

		/// <summary>
		/// Folder of the last ROI file loaded; the default save path while it does not exist.
		/// </summary>
		public string LastLoadDirectory
		{
			get
			{
				if (!Directory.Exists(m_LastLoadDirectory))
					m_LastLoadDirectory = AppEnvironment.GetDefaultSavePath();
				return m_LastLoadDirectory;
			}
			set { m_LastLoadDirectory = value; }
		}

		/// <summary>
		/// Folder of the last ROI file saved; the default save path while it does not exist.
		/// </summary>
		public string LastSaveDirectory
		{
			get
			{
				if (!Directory.Exists(m_LastSaveDirectory))
					m_LastSaveDirectory = AppEnvironment.GetDefaultSavePath();
				return m_LastSaveDirectory;
			}
			set { m_LastSaveDirectory = value; }
		}

		private ParameterSafe_DecoratorROIs()
			: base(ESystem.eAllSystems, "Viewer", "DecoratorROIs")
		{
		}

		public static ParameterSafe Instance
		{
			get { return m_Instance; }
		}

		// Version 1	First version
		public override void OnSerialize(ParameterSafeArchive ar)
		{
			if (ar.SerializeAndCheckVersion(1) != 1)
				DebugSystem.Trace("Wrong Version in " + this.GetType().ToString() + "::OnSerialize\r\n");

			ar.SerializeParam("LastLoadDirectory", ref m_LastLoadDirectory);
			ar.SerializeParam("LastSaveDirectory", ref m_LastSaveDirectory);
		}

		public override void Reset()
		{
			m_LastLoadDirectory = AppEnvironment.GetDefaultSavePath();
			m_LastSaveDirectory = AppEnvironment.GetDefaultSavePath();
		}
	}
}
