/*
 * Keeps one process-wide connection to an external dye database program and republishes its dye
 * display names through a subject entry. Init builds the single instance, whose constructor
 * creates the subject node, subscribes to interface and data-container changes and tries to
 * connect at once; Exit disposes it. CheckInterfaces drops dead connections, connects the first
 * reachable database interface and the window of the same process, and UpdateSubject copies the
 * names out. Spectrum calls may launch the program hidden and then block while waiting for a
 * connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TaldeVel;
using SoftwarePatterns;
using CyteZo;
using CommonDataStructures.Attachments;

using System.Runtime;
using System.IO;

using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace CommonDataStructures
{
  public class	SpectralDataBaseManager	:	IDisposable
  {

    #region Subject class

	/// <summary>
	/// Subject information
	/// </summary>
    public class	DyeDatabaseSubjectNode	:	SubjectNode
	{
        /// <summary>
        /// The base class receives the fixed subject name, and the constructor then creates the
        /// entries.
        /// </summary>
        public	DyeDatabaseSubjectNode()	:	base("SpectralDataBaseManager")
        {
          InitializeEntries();
        }

        /// <summary>
        /// create the subject entries
        /// </summary>
        private void	InitializeEntries()
        {
          // Starts with an empty list, so readers see no names until UpdateSubject assigns real
          // ones.
          NiceDyeDisplayNameList	=	m_Subject.CreateEntry<ArrayList>("NiceDyeDisplayNameList", new	ArrayList());
        }

      public	ITSubjectEntry<ArrayList>		NiceDyeDisplayNameList;

    }

    #endregion

		#region instance

		/// <summary>
		/// Null before Init and after Exit.
		/// </summary>
		private	static	SpectralDataBaseManager	m_Instance = null;

		#endregion

		#region Members

		protected	Interface_Window			m_DyeDatabaseWnd;
		protected	Interface_DyeDatabase		m_DyeDatabase;
        private   DyeDatabaseSubjectNode  m_DyeDatabaseSubjectNode;
        /// <summary>
        /// Zero means no database subject is known, and OnDataManager_Change ignores all changes
        /// while it is zero. It is reset whenever the database connection is dropped.
        /// </summary>
        private   int                     m_DyeDatabaseSubjectID;
        private   DyeDatabaseStatus       m_DyeDatabaseStatus;
        
        /// <summary>
        /// Used both to build the search paths for the program and to derive the process names that
        /// are looked for.
        /// </summary>
        static	private	string			m_sDyeDatabaseExe = "DyeDatabase.exe";

        #endregion

		#region	public properties

		public	Interface_Window		DyeDatabaseWnd
		{
			get
			{
				return m_DyeDatabaseWnd;
			}
		}

        public	DyeDatabaseSubjectNode	Subject
        {
            get
            {
                return	m_DyeDatabaseSubjectNode;
            }
        }

        /// <summary>
        /// Only reports the current connection. Unlike the spectrum calls, it does not try to start
        /// the program.
        /// </summary>
        public	bool	Available
        {
            get
            {
                return	m_DyeDatabase != null;
            }
        }

		#endregion

		/// <summary>
		/// Repeated calls keep the first instance.
		/// </summary>
		public static void	Init	()
		{
			if(m_Instance == null)
				m_Instance = new SpectralDataBaseManager();
		}

		/// <summary>
		/// Clears the reference after disposing, so a later Init builds a fresh instance.
		/// </summary>
		public	static	void	Exit ()
		{
			if(m_Instance !=null)	
				m_Instance.Dispose();
			m_Instance = null;
		}

		public static SpectralDataBaseManager	Instance
		{
			get
			{
				return m_Instance;
			}
		}

        /// <summary>
        /// Try to find the path to the DyeDatabase.exe
        /// </summary>
        static public string GetDyeDataBaseExePath()
        {
            // Returns an empty string when neither candidate exists or when an exception occurs,
            // and callers test its length.
            string sTest = "";
            string sDyeDatabaseExePath = "";
            try
            {
                string sGetExecutingAssemblyLocation = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // The first candidate lies below a folder three levels above this assembly's
                // directory. The second is a sibling folder one level up. Both use backslash
                // separators.
                string sLifeTools = sGetExecutingAssemblyLocation + @"\..\..\..\";
                sTest = sLifeTools + @"LifeTools\DyeDataBase\Projects\DyeDatabase\bin\Release\" + m_sDyeDatabaseExe;
                if (File.Exists(sTest))
                {
                    sDyeDatabaseExePath = sTest;
                }
                else
                {
                    sTest = sGetExecutingAssemblyLocation + @"\..\DyeDatabase\bin\" + m_sDyeDatabaseExe;
                    if (File.Exists(sTest))
                    {
                        sDyeDatabaseExePath = sTest;
                    }
                    else
                    {
                        // Only the second, last-tried path is logged.
                        DebugTracer Tracer = new DebugTracer();
                        Tracer.Write("GetDyeDataBaseExePath: could not find DyeDatabase in: " + sTest);
                        Tracer.Write("GetDyeDataBaseExePath: sGetExecutingAssemblyLocation: " + sGetExecutingAssemblyLocation);
                        Tracer.Trace();
                    }
                }
            }
            catch
            {
                DebugSystem.Trace("Caught Exception while checking existence of " + sTest + ".\r\n");
            }
  		    return sDyeDatabaseExePath;
        }


        /// <summary>
        /// Refreshes the interfaces first, and an existing connection counts as running. It then
        /// checks for a process named like the program with a "vshost" extension that has a window
        /// title, looking only at the first match. Finally it accepts any process with the
        /// program's plain name.
        /// </summary>
        private bool IsDyeDatabaseRunning()
        {
            CheckInterfaces();
            if (m_DyeDatabase != null)
                return true;
            bool IsDyeDatabaseRunning = false;
            // For example, "DyeDatabase.exe" becomes "DyeDatabase.vshost".
            string RunningProcessName = Path.ChangeExtension(m_sDyeDatabaseExe, "vshost");
            Process[] Pro = Process.GetProcessesByName(RunningProcessName);
            if (Pro.GetLength(0) > 0 && Pro[0].MainWindowTitle.Length > 0)
                    IsDyeDatabaseRunning = true;
            if(!IsDyeDatabaseRunning)
            {
                string	RunningProcessName2 = Path.GetFileNameWithoutExtension(m_sDyeDatabaseExe);
                Process[] Pro2 = Process.GetProcessesByName(RunningProcessName2);
                if(Pro2.GetLength(0) > 0)
                    IsDyeDatabaseRunning = true;
            }

            return IsDyeDatabaseRunning;

        }

        /// <summary>
        /// Does nothing when the program already counts as running or cannot be found. A process
        /// that is running but not yet connected therefore returns at once, and the caller still
        /// sees no connection.
        /// </summary>
        private void StartDataBase(bool bWait)
        {
            if (!IsDyeDatabaseRunning())
            {
                string sDyeDatabaseExePath = GetDyeDataBaseExePath();
                if (sDyeDatabaseExePath.Length > 0)
                {
                    try
                    {
                        DebugTracer Tracer = new DebugTracer();
                        Tracer.Write("Start DyeDatabase ({0})", sDyeDatabaseExePath);
                        Tracer.Trace();
                        // Passes "/hide" as the command-line argument.
                        System.Diagnostics.Process.Start(sDyeDatabaseExePath,"/hide");
                        if (bWait)
                        {
                            // Polls once a second, at most ten times, blocking the calling thread
                            // for up to about 10 s. It stops early as soon as CheckInterfaces has
                            // connected.
                            for (int i = 0; i < 10; i++)
                            {
                                Thread.Sleep(1000);
                                CheckInterfaces();
                                if (m_DyeDatabase != null)
                                    break;
                            }

                        }
                    }
                    catch
                    {
                        // Every failure of Process.Start ends here and is only traced.
                        DebugSystem.Trace("Process " + sDyeDatabaseExePath + " seems already to be running.\r\n");
                    }
                }
            }
        }



    #region	constructor level

		/// <summary>
		/// The subject node must exist before CheckInterfaces runs, because a successful connection
		/// calls UpdateSubject, which writes into it.
		/// </summary>
		private SpectralDataBaseManager()
		{
            m_DyeDatabaseSubjectNode = new DyeDatabaseSubjectNode();
            InterfaceManager.Instance.InterfacesChanged += new InterfaceManager.InterfacesChangedHandler(Instance_InterfacesChanged);
			PostMessage_DataContainerChange.GetHandler().Event +=new PostMessageChangeHandler(OnDataManager_Change);
            CheckInterfaces();
		}

		/// <summary>
		/// Closes the window only when it still connects, then disposes both proxies. Every
		/// exception during shutdown is swallowed.
		/// </summary>
		public	void	Dispose()
		{
            // Removing a new delegate instance works because delegate equality compares target and
            // method.
            InterfaceManager.Instance.InterfacesChanged -= new InterfaceManager.InterfacesChangedHandler(Instance_InterfacesChanged);
            
            try
            {
                if (m_DyeDatabaseWnd != null)
                {
                    if (m_DyeDatabaseWnd.Connect())
                        m_DyeDatabaseWnd.Close();
                    m_DyeDatabaseWnd.Dispose();
                    m_DyeDatabaseWnd = null;
                }
                if (m_DyeDatabase != null)
                {
                    m_DyeDatabase.Dispose();
                    m_DyeDatabase = null;
                    m_DyeDatabaseSubjectID = 0;
                }
            }
            catch
            {
            }
		}

		#endregion

        #region public

        /// <summary>
        /// May launch the program and block for up to about ten seconds while waiting for it to
        /// connect.
        /// </summary>
        public void RequestDyeDBAccess()
        {
            StartDataBase(true);
        }

        #endregion

        #region callbacks


        void Instance_InterfacesChanged(object sender, EventArgs e)
        {
            CheckInterfaces();
        }

        /// <summary>
        /// Reacts only when a subject is known and the change message lists its element ID in
        /// IDTable.
        /// </summary>
        void OnDataManager_Change(object source, PostMessageArgs Args)
        {
            if (m_DyeDatabaseSubjectID == 0)
                return;

    	      PostMessage_DataContainerChange	Message = (PostMessage_DataContainerChange)Args.Information;
            if (!Message.IDTable.Contains(m_DyeDatabaseSubjectID))
                return;
            
            UpdateSubject();

        }
        #endregion

        #region helper


        /// <summary>
        /// Runs in three phases. It drops a database proxy that no longer connects, together with
        /// its window. It tries each registered database interface in turn until one connects. It
        /// then connects the window interface whose Data equals the database's ProcessID.
        /// </summary>
        private void CheckInterfaces()
        {
            if (m_DyeDatabase != null && !m_DyeDatabase.Connect())
            {
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write("No connection to Dye DB!");
                Tracer.Trace();
                m_DyeDatabase.Dispose();
                m_DyeDatabase = null;
                m_DyeDatabaseSubjectID = 0;
                if (m_DyeDatabaseWnd != null)
                {
                    m_DyeDatabaseWnd.Dispose();
                    m_DyeDatabaseWnd = null;
                }
            }

            if (m_DyeDatabase == null)
            {
                List<InterfaceDescription> RegDyeDatabaseList = Interface_DyeDatabase.GetDyeDatabaseInterfaces();
                if (RegDyeDatabaseList.Count > 0)
                {
                    DebugTracer Tracer = new DebugTracer();
                    Tracer.Write("Try connecting Dye DB ({0})", RegDyeDatabaseList.Count);
                    Tracer.Trace();
                }

                foreach (InterfaceDescription Inter in RegDyeDatabaseList)
                {
                    m_DyeDatabase = new Interface_DyeDatabase(Inter.Description, Inter.Data);
                    if (!m_DyeDatabase.Connect())
                    {
                        DebugTracer Tracer = new DebugTracer();
                        Tracer.Write("Connection to Dye DB faild!");
                        Tracer.Trace();
                        m_DyeDatabase.Dispose();
                        m_DyeDatabase = null;
                    }
                    else
                    {
                        DebugTracer Tracer = new DebugTracer();
                        Tracer.Write("Connected to Dye DB");
                        Tracer.Trace();
                        // Fetches the subject element that the database reports, wraps it in a
                        // status object and publishes the names at once. The loop then stops at
                        // this first working interface.
                        m_DyeDatabase.GetSubjectElementID(out m_DyeDatabaseSubjectID);
                        DMSubject	Subject = DataContainerClient.Instance().GetFactory().GetElement(m_DyeDatabaseSubjectID) as DMSubject;
                        m_DyeDatabaseStatus = new DyeDatabaseStatus(Subject);
                        UpdateSubject();
                        break;
                    }
                }
            }

            if (m_DyeDatabaseWnd != null && !m_DyeDatabaseWnd.Connect())
            {
                m_DyeDatabaseWnd.Dispose();
                m_DyeDatabaseWnd = null;
            }

            if (m_DyeDatabaseWnd == null && m_DyeDatabase != null)
            {

                List<InterfaceDescription> RegDyeDatabaseList = Interface_Window.GetWindowInterfaces();
                
                foreach (InterfaceDescription Inter in RegDyeDatabaseList)
                {
                    // Matching on the process ID ties the window to the same process as the
                    // connected database.
                    if (Inter.Data == m_DyeDatabase.ProcessID)
                    {
                        m_DyeDatabaseWnd = new Interface_Window(Inter.Description, Inter.Data);
                        if (!m_DyeDatabaseWnd.Connect())
                        {
                            DebugTracer Tracer = new DebugTracer();
                            Tracer.Write("Connection to Dye DB Window faild!");
                            Tracer.Trace();
                            m_DyeDatabaseWnd.Dispose();
                            m_DyeDatabaseWnd = null;
                        }
                        else
                        {
                            DebugTracer Tracer = new DebugTracer();
                            Tracer.Write("Connected to Dye DB Window");
                            Tracer.Trace();
                            break;
                        }
                    }
                }
            }
            // While no status exists, the subject update is triggered here. Once a status exists,
            // UpdateSubject calls it instead.
            if (m_DyeDatabaseStatus == null)
                SubjectManager.Update();
        }

        /// <summary>
        /// update subject
        /// </summary>
        private void UpdateSubject()
        {
            // Without a status, the subject keeps its previous list.
            if (m_DyeDatabaseStatus == null)
                return;

            // Builds a new list each time and assigns it, rather than changing the list already
            // held by the entry.
            ArrayList	DyeNames = new	ArrayList();
            foreach (string sName in m_DyeDatabaseStatus.NiceDyeDisplayNameList)
            {
                DyeNames.Add(sName);
            }
            m_DyeDatabaseSubjectNode.NiceDyeDisplayNameList.Value = DyeNames;
            SubjectManager.Update();
        }

        #endregion

        #region Database

        /// <summary>
        /// adds a new spectrum to the database
        /// </summary>
        /// <param name="NameSuggestion">Suggestion for the name</param>
        /// <param name="bEmission">emission/excitation</param>
        public void AddSpectrum(string NameSuggestion, bool bEmission, IGraph	Graph)
        {
            // Launches or connects the database if needed and returns silently if that fails. The
            // graph is wrapped so that its image element ID can be passed to the database. Every
            // exception is traced and swallowed.
            try
            {
                RequestDyeDBAccess();
                if (m_DyeDatabase == null)
                    return;

                DataContainerGraph	GraphWrapper = new	DataContainerGraph(Graph);
                
                DMImage	Image = GraphWrapper.Image as DMImage;
                m_DyeDatabase.AddSpectrum(NameSuggestion, bEmission, Image.ElementID);
                
                // The wrapper is disposed only after the database has received the element ID.
                GraphWrapper.Dispose();
            }
            catch (Exception e)
            {
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write(e);
                Tracer.Trace();
            }

        }

        /// <summary>
        /// get a spectrum
        /// </summary>
        /// <param name="Name">name of dye</param>
        /// <param name="bEmission">emission = true/ excitation</param>
        public DataContainerGraph GetSpectrum(string Name, bool bEmission)
        {
            // Returns null when there is no connection, when the lookup fails, when the element is
            // not an image, or when an exception occurs. A non-image element is disposed before
            // returning.
            try
            {
                RequestDyeDBAccess();
                if (m_DyeDatabase == null)
                    return null;

                int iID = 0;
                if (!m_DyeDatabase.GetSpectrum(Name, bEmission, out iID))
                    return null;

                DMObject	Object = DataContainerClient.Instance().GetFactory().GetElement(iID);
                if (Object is DMImage)
                    return new DataContainerGraph(Object as DMImage);
                if (Object != null)
                    Object.Dispose();
            }
            catch (Exception e)
            {
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write(e);
                Tracer.Trace();
            }
            return null;
        }

        public SpectrumInfo GetSpectrumInfo(string NameKey)
        {
            try
            {
                RequestDyeDBAccess();
                if (m_DyeDatabase == null)
                    return null;

                SpectrumInfo SpecInfo = new SpectrumInfo();

                // The out arguments write straight into the fields of the new object. On failure
                // the partly filled object is discarded and null is returned.
                if(!m_DyeDatabase.GetSpectrumInfo(NameKey, 
                                                  out SpecInfo.Name,
                                                  out SpecInfo.FullName,
                                                  out SpecInfo.Comment,
                                                  out SpecInfo.Type,
                                                  out SpecInfo.Excitation,
                                                  out SpecInfo.Emission,
                                                  out SpecInfo.Cube,
                                                  out SpecInfo.ContrastingMethod,
                                                  out SpecInfo.Copyright,
                                                  out SpecInfo.Creator
                                                  ))
                    return null;
                return SpecInfo;
            }
            catch (Exception e)
            {
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write(e);
                Tracer.Trace();
            }
            return null;
        }

        #endregion

      /// <summary>
      /// Every field defaults to an empty string or zero until GetSpectrumInfo fills it.
      /// </summary>
      public class SpectrumInfo
      {
        public string Name = "";
        public string FullName = "";
        public string Comment = "";
        public string ContrastingMethod = "";
        public string Copyright = "";
        public string Creator = "";
        public string Cube = "";
        public int Type = 0;
        public int Excitation = 0;
        public int Emission = 0;
      }

    }
}
