using System;
using System.Collections.Generic;

using CommonDataStructures;
using CyteZo;
using SoftwarePatterns;
using TaldeVel;

namespace GUISubject.Commands
{
	/// <summary>
	/// Connection to the image tool (LIF file browser) that registers with the routed interfaces:
	/// mirrors its status subject (processing, progress, current and last result) into a subject
	/// node. Process-wide singleton: create it with Init, release it with Exit; Instance is null
	/// before Init and after Exit.
	/// </summary>
	public class LIFBrowserManager : IDisposable
	{
		#region Subject class

		/// <summary>
		/// Subject information
		/// </summary>
		public class LIFBrowserSubjectNode : SubjectNode
		{
			public LIFBrowserSubjectNode() : base("LIFBrowserManager")
			{
				InitializeEntries();
			}

			private void InitializeEntries()
			{
				CurrentResultID = m_Subject.CreateEntry<int>("CurrentResultID", 0);
				LastResultID = m_Subject.CreateEntry<int>("LastResultID", 0);
				IsProcessing = m_Subject.CreateEntry<bool>("IsProcessing", false);
				Progress = m_Subject.CreateEntry<double>("Progress", 100.0);
				IsAvailable = m_Subject.CreateEntry<bool>("IsAvailable", false);
			}

			public ITSubjectEntry<int> CurrentResultID;
			public ITSubjectEntry<int> LastResultID;
			public ITSubjectEntry<bool> IsProcessing;
			public ITSubjectEntry<double> Progress;
			/// <summary>
			/// True while an image tool is connected.
			/// </summary>
			public ITSubjectEntry<bool> IsAvailable;
		}

		#endregion

		#region Members

		private static LIFBrowserManager m_Instance = null;

		private Interface_ImageTool m_ImageTool;
		private LIFBrowserSubjectNode m_SubjectNode;
		private int m_ImageToolSubjectID;
		private ImageToolStatus m_ImageToolStatus;

		#endregion

		#region public

		public LIFBrowserSubjectNode Subject
		{
			get { return m_SubjectNode; }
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

		#endregion

		#region constructor level

		private LIFBrowserManager()
		{
			m_SubjectNode = new LIFBrowserSubjectNode();
			InterfaceManager.Instance.InterfacesChanged += new InterfaceManager.InterfacesChangedHandler(Instance_InterfacesChanged);
			PostMessage_DataContainerChange.GetHandler().Event += new PostMessageChangeHandler(OnDataManager_Change);
			CheckInterfaces();
		}

		public void Dispose()
		{
			InterfaceManager.Instance.InterfacesChanged -= new InterfaceManager.InterfacesChangedHandler(Instance_InterfacesChanged);
			PostMessage_DataContainerChange.GetHandler().Event -= new PostMessageChangeHandler(OnDataManager_Change);
			if (m_ImageTool != null)
			{
				m_ImageTool.Dispose();
				m_ImageTool = null;
				m_ImageToolSubjectID = 0;
				m_ImageToolStatus = null;
			}
		}

		#endregion

		#region callbacks

		void Instance_InterfacesChanged(object sender, EventArgs e)
		{
			CheckInterfaces();
		}

		void OnDataManager_Change(object source, PostMessageArgs Args)
		{
			if (m_ImageToolSubjectID == 0)
				return;
			PostMessage_DataContainerChange Message = (PostMessage_DataContainerChange)Args.Information;
			if (!Message.IDTable.Contains(m_ImageToolSubjectID))
				return;
			UpdateSubject();
		}

		#endregion

		#region helper

		/// <summary>
		/// Drops a dead link to the image tool, then connects to the first registered one that
		/// answers.
		/// </summary>
		private void CheckInterfaces()
		{
			if (m_ImageTool != null && !m_ImageTool.Connect())
			{
				m_ImageTool.Dispose();
				m_ImageTool = null;
				m_ImageToolSubjectID = 0;
				m_ImageToolStatus = null;
			}

			if (m_ImageTool == null)
			{
				foreach (InterfaceDescription Inter in Interface_ImageTool.GetImageToolInterfaces())
				{
					m_ImageTool = new Interface_ImageTool(Inter.Description, Inter.Data);
					if (m_ImageTool.Connect() && m_ImageTool.GetSubjectElementID(out m_ImageToolSubjectID))
					{
						DMSubject Subject = DataContainerClient.Instance().GetFactory().GetElement(m_ImageToolSubjectID) as DMSubject;
						if (Subject != null)
						{
							m_ImageToolStatus = new ImageToolStatus(Subject);
							break;
						}
					}
					m_ImageTool.Dispose();
					m_ImageTool = null;
					m_ImageToolSubjectID = 0;
				}
			}
			UpdateSubject();
		}

		/// <summary>
		/// Copies the image tool's status into the subject node.
		/// </summary>
		private void UpdateSubject()
		{
			m_SubjectNode.IsAvailable.Set(m_ImageToolStatus != null);
			if (m_ImageToolStatus != null)
			{
				m_SubjectNode.IsProcessing.Set(m_ImageToolStatus.IsProcessing);
				m_SubjectNode.Progress.Set(m_ImageToolStatus.Progress);
				m_SubjectNode.CurrentResultID.Set(m_ImageToolStatus.CurrentResultID);
				m_SubjectNode.LastResultID.Set(m_ImageToolStatus.LastResultID);
			}
			SubjectManager.Update();
		}

		#endregion
	}
}
