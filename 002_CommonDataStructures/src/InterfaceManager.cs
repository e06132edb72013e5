/*
 * Tracks changes to the set of registered external interfaces and keeps a connection to one named
 * image tool and its window. InterfaceManager is a single shared instance created by Init and torn
 * down by Exit. It listens to data container change notifications and raises InterfacesChanged
 * only when the registered-interfaces element is among the changed IDs. Each ImageToolManager
 * subscribes to that event and to the same change notifications, reconnects through
 * CheckInterfaces, and mirrors the tool's status into a subject node published through
 * SubjectManager. InterfaceManager.Init has to run before any ImageToolManager is built.
 */
using System;

using TaldeVel;
using CyteZo;
using SoftwarePatterns;

namespace CommonDataStructures
{
    public class InterfaceManager
    {
        public delegate void InterfacesChangedHandler(object sender, EventArgs e); // delegate
        public event InterfacesChangedHandler InterfacesChanged;

	    /// <summary>
	    /// Shared instance; null before Init and after Exit.
	    /// </summary>
	    private static InterfaceManager m_Instance;
	    /// <summary>
	    /// Looked up once at construction; change notifications that do not include this ID are
	    /// ignored.
	    /// </summary>
	    private int m_InterfacesElementID;

        /// <summary>
        /// A second call while an instance exists does nothing, so existing subscribers of
        /// InterfacesChanged are kept.
        /// </summary>
        public static void Init()
        {
            if (m_Instance == null)
                m_Instance = new InterfaceManager();
	    }


	    /// <summary>
	    /// Unsubscribes from change notifications and clears the instance; Instance then returns
	    /// null until Init runs again.
	    /// </summary>
	    public static void Exit()
	    {
            if (m_Instance != null)
                m_Instance.Dispose();
            m_Instance = null;
	    }

        public static InterfaceManager Instance
	    {
            get { return m_Instance; }
	    }

        private InterfaceManager()
	    {

		    m_InterfacesElementID = CyteZo.Interface.GetRegisteredInterfacesElementID();

		    // Dispose removes this handler by passing a new but equal delegate, which works
		    // because delegates compare equal by target and method.
		    PostMessage_DataContainerChange.GetHandler().Event += new PostMessageChangeHandler(OnDataManager_Change);


	    }

	    private void Dispose()
	    {
		    PostMessage_DataContainerChange.GetHandler().Event -= new PostMessageChangeHandler(OnDataManager_Change);
	    }

	    private void OnDataManager_Change(object source, PostMessageArgs Args)
	    {
		    PostMessage_DataContainerChange Change = (PostMessage_DataContainerChange)Args.Information;

		    // Only changes that touch the registered-interfaces element go on to raise
		    // InterfacesChanged.
		    if (!Change.IDTable.Contains(m_InterfacesElementID))
			    return;

            if (InterfacesChanged != null)
                InterfacesChanged(this, new EventArgs());
	    }

	   
    }

	public class ImageToolManager : IDisposable
	{
        protected Interface_Window m_ImageToolWnd;
        protected Interface_ImageTool m_ImageTool;

        private ImageToolSubjectNode m_ImageToolSubjectNode;

        public ImageToolSubjectNode Subject { get { return m_ImageToolSubjectNode; } }

		/// <summary>
		/// Subject element ID reported by the connected tool; 0 means no tool is connected, and
		/// data changes are ignored while it is 0.
		/// </summary>
		private int m_ImageToolSubjectID;
		/// <summary>
		/// Status wrapper over the tool's subject. It is null whenever no tool is connected, and
		/// CheckInterfaces turns that into IsAvailable false.
		/// </summary>
		private ImageToolStatus m_ImageToolStatus;
        private string m_ImageToolName = "";


        public bool Available { get { return this.m_ImageTool != null; } }



        /// <summary>
        /// Reads InterfaceManager.Instance directly, so InterfaceManager.Init must already have
        /// run. The constructor tries to connect at once, so Available and Subject reflect the
        /// current interfaces when it returns.
        /// </summary>
        public ImageToolManager(string ImageToolName)
		{
            this.m_ImageToolName = ImageToolName;
            this.m_ImageToolSubjectNode = new ImageToolSubjectNode(ImageToolName);

            InterfaceManager.Instance.InterfacesChanged += new InterfaceManager.InterfacesChangedHandler(Instance_InterfacesChanged);

            PostMessage_DataContainerChange.GetHandler().Event += new PostMessageChangeHandler(OnDataManager_Change);

            this.CheckInterfaces();
		}

        /// <summary>
        /// Removes both subscriptions first, then releases the window connection and the tool
        /// connection.
        /// </summary>
        public void Dispose()
		{
            InterfaceManager.Instance.InterfacesChanged -= new InterfaceManager.InterfacesChangedHandler(Instance_InterfacesChanged);
            PostMessage_DataContainerChange.GetHandler().Event -= new PostMessageChangeHandler(OnDataManager_Change);

            if (this.m_ImageToolWnd != null)
            {
                this.m_ImageToolWnd.Dispose();
                this.m_ImageToolWnd = null;
            }

            if (this.m_ImageTool != null)
            {
                this.m_ImageTool.Dispose();
                this.m_ImageTool = null;
            }
		}

        private void Instance_InterfacesChanged(object sender, EventArgs e)
        {
            this.CheckInterfaces();
        }

		private void OnDataManager_Change(object source, PostMessageArgs Args)
		{
			// Nothing to refresh until a tool has reported its subject ID.
			if (this.m_ImageToolSubjectID == 0)
				return;

			PostMessage_DataContainerChange Change = (PostMessage_DataContainerChange)Args.Information;

			if (!Change.IDTable.Contains(m_ImageToolSubjectID))
				return;

			this.UpdateSubject();
		}

        /// <summary>
        /// Works in three steps. It drops a tool whose connection no longer holds, and releases
        /// that tool's window with it. It then connects to the first interface whose description
        /// equals the tool name. Finally it looks for a window belonging to that tool's process.
        /// </summary>
        private void CheckInterfaces()
        {
            // check interfaces
            if (this.m_ImageTool != null && !this.m_ImageTool.Connect())
            {
                this.m_ImageTool.Dispose();
                this.m_ImageTool = null;
                this.m_ImageToolSubjectID = 0;
                this.m_ImageToolStatus = null;

                if (this.m_ImageToolWnd != null)
                {
                    this.m_ImageToolWnd.Dispose();
                    this.m_ImageToolWnd = null;
                }
            }

            // connect to ImageTool interface
            if (this.m_ImageTool == null)
            {
                DMSubject Subject;

                foreach (InterfaceDescription Description in Interface_ImageTool.GetImageToolInterfaces())
                {
                    if (Description.Description.CompareTo(this.m_ImageToolName) == 0)
                    {
                        this.m_ImageTool = new Interface_ImageTool(Description.Description, Description.Data);

                        // A matching description that fails to connect is disposed, and the loop
                        // moves on to the next matching description.
                        if (!this.m_ImageTool.Connect())
                        {
                            this.m_ImageTool.Dispose();
                            this.m_ImageTool = null;
                        }
                        else
                        {
                            this.m_ImageTool.SetActive(true);

                            // Order matters here. The subject ID must be known before the subject
                            // element is fetched. The status object must exist before
                            // UpdateSubject, which returns early while it is null.
                            this.m_ImageTool.GetSubjectElementID(out this.m_ImageToolSubjectID);

                            Subject = DataContainerClient.Instance().GetFactory().GetElement(this.m_ImageToolSubjectID) as DMSubject;

                            this.m_ImageToolStatus = new ImageToolStatus(Subject);

                            this.UpdateSubject();

                            break;
                        }
                    }
                }
            }


            // check window interface
            if (this.m_ImageToolWnd != null && !this.m_ImageToolWnd.Connect())
            {
                this.m_ImageToolWnd.Dispose();
                this.m_ImageToolWnd = null;
            }

            // The window lookup runs only with a connected tool, since it matches windows on the
            // tool's ProcessID.
            if (this.m_ImageToolWnd == null && this.m_ImageTool != null)
            {
                foreach (InterfaceDescription Description in Interface_Window.GetWindowInterfaces())
                {
                    // Stops after a successful connect, so when several windows match, the
                    // first one that connects is kept.
                    if (Description.Data == this.m_ImageTool.ProcessID)
                    {
                        this.m_ImageToolWnd = new Interface_Window(Description.Description, Description.Data);

                        if (!this.m_ImageToolWnd.Connect())
                        {
                            this.m_ImageToolWnd.Dispose();
                            this.m_ImageToolWnd = null;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }

            // The status object is set on connect and cleared when the tool is dropped. While it
            // is null, IsAvailable is published as false.
            if (this.m_ImageToolStatus == null)
            {
                this.m_ImageToolSubjectNode.IsAvailable.Value = false;
                SubjectManager.Update();
            }
        }

		/// <summary>
		/// Copies the status values into the subject entries and publishes all of them with one
		/// SubjectManager.Update call.
		/// </summary>
		private void UpdateSubject()
		{
			if (this.m_ImageToolStatus == null)
				return;
			
			this.m_ImageToolSubjectNode.IsAvailable.Value = true;
			this.m_ImageToolSubjectNode.IsProcessing.Value = this.m_ImageToolStatus.IsProcessing;
			this.m_ImageToolSubjectNode.Progress.Value = this.m_ImageToolStatus.Progress;
			this.m_ImageToolSubjectNode.LastResultID.Value = this.m_ImageToolStatus.LastResultID;
			this.m_ImageToolSubjectNode.CurrentResultID.Value = this.m_ImageToolStatus.CurrentResultID;

			SubjectManager.Update();
        }

	    #region Nested Class - ImageToolSubjectNode

	    /// <summary>
	    /// Subject named "ImageTool_" plus the tool name, e.g. "ImageTool_Counter" for a tool named
	    /// "Counter", holding the entries that ImageToolManager writes.
	    /// </summary>
	    public class ImageToolSubjectNode : SubjectNode
	    {
		    public ITSubjectEntry<bool> IsAvailable;
		    public ITSubjectEntry<bool> IsProcessing;
		    public ITSubjectEntry<double> Progress;
		    public ITSubjectEntry<Int32> LastResultID;
		    public ITSubjectEntry<Int32> CurrentResultID;

		    public ImageToolSubjectNode(string ToolName) : base("ImageTool_" + ToolName)
		    {
			    // write entries
			    this.InitializeEntries();
		    }

		    /// <summary>
		    /// Entries start as not available, not processing, progress 0.0 and result IDs 0, until
		    /// a connected tool's status is copied in.
		    /// </summary>
		    private void InitializeEntries()
		    {
			    this.IsAvailable = this.m_Subject.CreateEntry("IsAvailable", false);
                this.IsProcessing = this.m_Subject.CreateEntry("IsProcessing", false);
                this.Progress = this.m_Subject.CreateEntry("Progress", 0.0);
                this.LastResultID = this.m_Subject.CreateEntry("LastResultID", 0);
                this.CurrentResultID = this.m_Subject.CreateEntry("CurrentResultID", 0);
            }
	    }

	    #endregion
    }
}
