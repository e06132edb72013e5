/*
 * Scans a root folder for .lif files on two background threads and keeps them in a folder tree,
 * starting from an XML index of an earlier scan. Create starts AnalyseProc, which loads the index,
 * walks the folders, drops indexed files that were not found again, and writes a new index.
 * AnalyseLIFProc runs beside it and builds a reader for each experiment that the scan queues in
 * m_FoundList. A manual-reset event wakes it, and a shared stop flag ends both threads. Progress
 * goes out as posted messages, and new-file notices are held to about one per two seconds.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using VelmeTro.GUI;
using SoftwarePatterns;

namespace LifFileBrowser
{
    /// <summary>
    /// One node of the folder tree, holding its child folders and the experiments found directly in
    /// it. The root's name is the full scan path; every other node holds a single path segment.
    /// </summary>
    internal class FolderInfo : IDisposable
    {
        private string m_Name;
        /// <summary>
        /// Null only for the root, which ends the walk in CompleteFolder.
        /// </summary>
        private FolderInfo m_Parent = null;
        private List<FolderInfo> m_ChildFolder = new List<FolderInfo>();
        private List<ExperimentInfo> m_Experiments = new List<ExperimentInfo>();

        /// <summary>
        /// A folder with a parent adds itself to that parent's child list, so constructing it is
        /// enough to link it into the tree.
        /// </summary>
        public FolderInfo(FolderInfo Parent, string Name)
        {
            m_Parent = Parent;
            m_Name = Name;

            if (m_Parent != null)
            {
                m_Parent.AddChildFolder(this);
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Builds the full path by joining the ancestors' names with one separator each, e.g. root
        /// "C:\data" and child "a" give "C:\data\a".
        /// </summary>
        public string CompleteFolder
        {
            get
            {
                string Ret = "";
                if (m_Parent != null)
                {
                    Ret = m_Parent.CompleteFolder;
                    Ret = AssureTrailingSeparator(Ret);
                }

                Ret += m_Name;

                return Ret;
            }
        }

        /// <summary>
        /// Returns a copy, so a caller that changes the list leaves this folder's own list
        /// unchanged; Experiments below does the same.
        /// </summary>
        public List<FolderInfo> ChildFolders
        {
            get
            {
                List<FolderInfo> List = new List<FolderInfo>();
                List.AddRange(this.m_ChildFolder);
                return List;
            }
        }

        public List<ExperimentInfo> Experiments
        {
            get
            {
                List<ExperimentInfo> List = new List<ExperimentInfo>();
                List.AddRange(this.m_Experiments);
                return List;
            }
        }

        public void AddExperiment(ExperimentInfo Experiment)
        {
            m_Experiments.Add(Experiment);
        }

        public void RemoveExperiment(ExperimentInfo Experiment)
        {
            if (m_Experiments.Contains(Experiment))
            {
                m_Experiments.Remove(Experiment);
            }
        }

        void AddChildFolder(FolderInfo Child)
        {
            m_ChildFolder.Add(Child);
        }

        void RemoveChildFolder(FolderInfo Child)
        {
            if (m_ChildFolder.Contains(Child))
            {
                m_ChildFolder.Remove(Child);
            }
        }

        /// <summary>
        /// Finds the node for a full directory path, creating any missing folders on the way, and
        /// returns null when the path is not under this folder.
        /// </summary>
        public FolderInfo GetFolderInfo(string SubPath)
        {
            // Both sides end with one separator, so a root given as "C:\data\" takes "C:\data" and
            // folder "a" does not take "ab".
            string Name = AssureTrailingSeparator(m_Name);
            SubPath = AssureTrailingSeparator(SubPath);
            // The match ignores case and must start at position 0, so the folder's path has to be
            // a prefix of the requested one.
            if (SubPath.ToLower().IndexOf(Name.ToLower()) != 0)
            {
                return null;
            }

            // Strips this folder's name and its separator, e.g. "C:\data\a\" under root
            // "C:\data" leaves "a\"; the folder itself leaves "".
            SubPath = SubPath.Substring(Name.Length);

            if (SubPath.Length == 0)
            {
                return this;
            }

            // Existing children are tried first, so a folder already in the tree is reused and not
            // created twice.
            foreach(FolderInfo Folder in m_ChildFolder)
            {
                FolderInfo Info = Folder.GetFolderInfo(SubPath);
                if (Info != null)
                {
                    return Info;
                }
            }

            // No child matched, so the first segment becomes a new child; with "a\b\" left, folder
            // "a" is created, and the recursion then creates "b" under it and returns "b".
            string SubFolder = SubPath.Substring(0, SubPath.IndexOf(Separator));

            FolderInfo NewFolder = new FolderInfo(this, SubFolder);

            // The new child sees the same remaining path, matches its own name and carries on with
            // the rest.
            return NewFolder.GetFolderInfo(SubPath);
        }

        /// <summary>
        /// The platform's separator. '\\' and '/' both count as a separator (Mono gives '/', a
        /// path typed or kept in the history may hold '\\'); the two methods below turn both into it.
        /// </summary>
        static readonly string Separator = System.IO.Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// Trims blanks, turns both kinds of separator into the platform one and strips every
        /// trailing separator, e.g. " C:\data\\ " gives "C:\data"; an empty string stays empty.
        /// </summary>
        public  static string RemoveTrailingSeparator(string Path)
        {
            string Ret = Path.Trim().Replace("\\", "/").Replace("/", Separator);

            //Special case "C:" and "C:\".
            if (Ret.Length == 3 && Ret.EndsWith(":\\"))
            {
                return Ret;
            }

            // A loop rather than a single cut, so repeated trailing separators such as "a\\\" are
            // all removed.
            while (Ret.EndsWith(Separator))
            {
                int nPos = Ret.LastIndexOf(Separator);
                if (nPos >= 0)
                {
                    Ret = Ret.Substring(0, nPos);
                }
            }

            return Ret;
        }

        /// <summary>
        /// Normalizes the path as above and then adds exactly one separator, so "a", "a\" and "a//"
        /// all give "a\".
        /// </summary>
        public  static string AssureTrailingSeparator(string Path)
        {
            string Ret = RemoveTrailingSeparator(Path);

            if (!Ret.EndsWith(Separator))
            {
                Ret = Ret + Separator;
            }

            return Ret;
        }

        #region IDisposable Members

        /// <summary>
        /// Detaches this folder from its parent, disposes the whole subtree and unlinks every
        /// experiment it holds.
        /// </summary>
        public void Dispose()
        {
            if (m_Parent != null)
            {
                m_Parent.RemoveChildFolder(this);
            }

            m_Parent = null;

            // The child's parent is cleared first, so the child does not call RemoveChildFolder on
            // this folder while this loop is still iterating m_ChildFolder.
            foreach (FolderInfo Child in m_ChildFolder)
            {
                Child.m_Parent = null;
                Child.Dispose();
            }

            m_ChildFolder.Clear();

            // RemoveParentFolder normally takes the experiment off this list; the extra Remove
            // makes sure the count drops even when the experiment points to another folder, so the
            // loop always ends.
            while (m_Experiments.Count > 0)
            {
                ExperimentInfo Experiment = m_Experiments[0];
                Experiment.RemoveParentFolder();
                if (m_Experiments.Contains(Experiment))
                {
                    m_Experiments.Remove(Experiment);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// One .lif file: its path, the folder node it belongs to, and a reader that is either built
    /// from the file or restored from an index entry.
    /// </summary>
    internal class ExperimentInfo : IDisposable
    {
        /// <summary>
        /// Null until CreateReader has run, unless the entry came from the index; reads and writes
        /// of it take lock(this).
        /// </summary>
        LifFileReader.LifReader m_Reader = null;
        FolderInfo m_ParentFolder = null;
        string m_FileName = "";
        /// <summary>
        /// Serializes whole CreateReader calls, so two threads never build a reader for the same
        /// file at the same time.
        /// </summary>
        object CreadReaderLock = new object();

        /// <summary>
        /// Used for a newly found file; the reader is built later by CreateReader.
        /// </summary>
        public ExperimentInfo(FolderInfo ParentFolder, string FileName)
        {
            SetParentFolder(ParentFolder);
            m_FileName = FileName;
        }

        /// <summary>
        /// Used for an entry read from the index: the reader is restored from the XML, and the file
        /// name comes from it.
        /// </summary>
        public ExperimentInfo(XmlReader reader)
        {
            m_Reader = new LifFileReader.LifReader(reader);
            m_FileName = m_Reader.GetFileName();
        }


        /// <summary>
        /// Leaves any earlier folder first, so an experiment is never listed in two folders; a null
        /// folder only detaches it.
        /// </summary>
        public void SetParentFolder(FolderInfo ParentFolder)
        {
            RemoveParentFolder();

            if (ParentFolder != null)
            {
                m_ParentFolder = ParentFolder;
                m_ParentFolder.AddExperiment(this);
            }
        }

        public void RemoveParentFolder()
        {
            if (m_ParentFolder != null)
            {
                m_ParentFolder.RemoveExperiment(this);
                m_ParentFolder = null;
            }
        }

        public string FileName
        {
            get
            {
                return m_FileName;
            }
        }

        public  string DisplayName    
        {
	        get
            {
                return Path.GetFileName(m_FileName);
            }
        }

        /// <summary>
        /// Null while no reader exists yet.
        /// </summary>
        public LifFileReader.DCElement RootElement
        {
            get
            {
                lock(this)
                {
                    if (m_Reader == null)
                    {
                        return null;
                    }

                    return m_Reader.RootElement;
                }
            }
        }

        /// <summary>
        /// Writes this experiment's index entry and writes nothing when there is no reader yet.
        /// </summary>
        public void CreateReaderInfo(XmlWriter writer)
        {
            lock (this)
            {
                if (m_Reader != null)
                {
                    m_Reader.CreateReaderInfo(writer);
                }
            }
        }

        /// <summary>
        /// Rebuilds the reader only when none exists or the file has changed since it was read, so
        /// a still-valid entry from the index is reused.
        /// </summary>
        public void CreateReader()
        {
            lock (CreadReaderLock)
            {
                bool bCreate = false;
                lock (this)
                {
                    if (m_Reader != null)
                    {
                        // A changed file throws the old reader away, so the check below builds a
                        // new one.
                        if (m_Reader.HasFileChanged())
                        {
                            m_Reader.Dispose();
                            m_Reader = null;
                        }
                    }

                    bCreate = (m_Reader == null);
                }

                // The new reader is built outside lock(this), so RootElement and CreateReaderInfo
                // are not blocked while the file is read; only the final assignment takes the
                // lock.
                if (bCreate)
                {
                    FileInfo FileInfo = new FileInfo(m_FileName);

                    LifFileReader.LifReader NewReader = new LifFileReader.LifReader(m_FileName);
        
                    lock (this)
                    {
                        m_Reader = NewReader;
                    }
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Only leaves the parent folder; the reader is not disposed here.
        /// </summary>
        public void Dispose()
        {
            RemoveParentFolder();
        }
        #endregion
    }

    /// <summary>
    /// Owns the scan: the flat experiment list, the folder tree, the two worker threads and the
    /// index file that links one run to the next.
    /// </summary>
    internal class ExperimentManager
    {
        Thread m_ThreadSearch = null;
        Thread m_ThreadAnalyseLIF = null;
        String m_RootFolder = null;
        string m_DataBaseFilePath = null;
        List<ExperimentInfo> m_List = new List<ExperimentInfo>();
        FolderInfo m_RootFolderInfo = null;
        /// <summary>
        /// Entries loaded from the index, keyed by file name; Add takes out each file found again,
        /// so whatever is left after the scan no longer exists on disk.
        /// </summary>
        Hashtable m_ReadedList = new Hashtable();
        bool m_bStopAnalyzeThreads = false;
        /// <summary>
        /// A stack of experiments still waiting for a reader; the analysis thread takes the newest
        /// one first.
        /// </summary>
        List<ExperimentInfo> m_FoundList = new List<ExperimentInfo>();
        /// <summary>
        /// Must match the index's Version attribute, or the index is ignored and everything is
        /// scanned from scratch.
        /// </summary>
        int m_Version = 2;
        /// <summary>
        /// Kept set while m_FoundList may hold work; only the analysis thread resets it, when the
        /// list is empty.
        /// </summary>
        EventWaitHandle m_WaitHandle_AnalyseLif = new EventWaitHandle(false, EventResetMode.ManualReset);
        /// <summary>
        /// True when a new-file notice was held back by the two-second limit and is still owed.
        /// </summary>
        bool m_bOpenSend = false;

        HiResTimer m_LIFSendTimer = new HiResTimer();

        public ExperimentManager()
        {
        }

        public FolderInfo RootFolderInfo
        {
	        get
            {
                return m_RootFolderInfo;
            }
        }

        /// <summary>
        /// Adding and setting the event under the same lock as the consumer's empty check means a
        /// Set can never be undone by a Reset of an older, empty state.
        /// </summary>
        void AddToFoundList(ExperimentInfo Info)
        {
            lock(m_FoundList)
            {
                m_FoundList.Add(Info);
                m_WaitHandle_AnalyseLif.Set();
            }
        }

        /// <summary>
        /// A file already in the index reuses its entry and is queued again, so CreateReader can
        /// refresh it if the file changed; an unknown file gets a new entry in its folder.
        /// </summary>
        void Add(string FileName)
        {
            if (m_ReadedList.Contains(FileName))
            {
                AddToFoundList((ExperimentInfo)m_ReadedList[FileName]);
                m_ReadedList.Remove(FileName);
            }
            else
            {
                string sFolder = Path.GetDirectoryName(FileName);
                // Returns null for a directory outside the root, and the experiment then has no
                // folder.
                FolderInfo FolderInfo = this.m_RootFolderInfo.GetFolderInfo(sFolder);
                ExperimentInfo Info = new ExperimentInfo(FolderInfo, FileName);
                m_List.Add(Info);
                AddToFoundList(Info);
            }

        }

        public int Count
        {
            get { return m_List.Count; }
        }

        public ExperimentInfo Get(int index)
        {
            return m_List[index];
        }

        /// <summary>
        /// Stops and joins both threads before clearing the lists, so no worker touches them while
        /// they are cleared. The folder tree is kept until Create replaces it.
        /// </summary>
        public void Reset()
        {
            m_bStopAnalyzeThreads = true;
            // Wakes the analysis thread from WaitOne, or it would never see the stop flag.
            m_WaitHandle_AnalyseLif.Set();

            if (m_ThreadAnalyseLIF != null)
            {
                m_ThreadAnalyseLIF.Join();
            }

            if (m_ThreadSearch != null)
            {
                m_ThreadSearch.Join();
            }

            m_ThreadSearch = null;
            m_ThreadAnalyseLIF = null;
            m_RootFolder = "";
            m_bStopAnalyzeThreads = false;
            m_ReadedList.Clear();
            m_FoundList.Clear();
            m_List.Clear();
        }

        /// <summary>
        /// Any previous scan is fully stopped first; the root node must exist before the threads
        /// start, since both use it.
        /// </summary>
        public void Create(string folder, string DataBaseFilePath)
        {
            this.Reset();
            this.m_RootFolder = folder;
            this.m_DataBaseFilePath = DataBaseFilePath;
            this.m_RootFolderInfo = new FolderInfo(null, m_RootFolder);
            m_ThreadAnalyseLIF = new Thread(new ThreadStart(AnalyseLIFProc));
            m_ThreadSearch = new Thread(new ThreadStart(AnalyseProc));

            m_ThreadAnalyseLIF.Start();
            m_ThreadSearch.Start();
        }

        /// <summary>
        /// Depth-first walk: a folder's .lif files are added before its subfolders, and the stop
        /// flag is checked before every file and every subfolder.
        /// </summary>
        void FindRecursive(string folder)
        {
            try
            {
                string[] lifFiles = Directory.GetFiles(folder, "*.lif");
                foreach (string sFileName in lifFiles)
                {
                    if (m_bStopAnalyzeThreads)
                    {
                        return;
                    }
                    Add(sFileName);
                }

                if (m_bStopAnalyzeThreads)
                {
                    return;
                }

                // A folder with files asks for a notice, which may be held back by the two-second
                // limit.
                if (lifFiles.Length > 0)
                {
                    UpdateOnNewLif(false);
                }

                string[] Subfolders = Directory.GetDirectories(folder);
                foreach (string sFolder in Subfolders)
                {
                    if (m_bStopAnalyzeThreads)
                    {
                        return;
                    }
                    this.FindRecursive(sFolder);
                }

                // After a folder and all its subfolders are done, a notice that was held back is
                // sent if two seconds have passed.
                CheckOpenUpdateOnNewLif(false);
            }
            catch (Exception e)
            {
                DebugTracer Trace = new DebugTracer(); 
                Trace.Write(e);
                Trace.WriteLine("Folder: {0}", folder);
                Trace.Trace();
                // Only an IOException is passed up, through each recursive level, to AnalyseProc;
                // other errors, such as access denied to one folder, are traced and the walk goes
                // on with the next folder.
                if (e is IOException)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Worker loop: sleeps while nothing is queued, then builds one reader per pass for the
        /// newest queued experiment.
        /// </summary>
        void AnalyseLIFProc()
        {
            while (m_bStopAnalyzeThreads == false)
            {
                m_WaitHandle_AnalyseLif.WaitOne();
                if (m_bStopAnalyzeThreads)
                {
                    return;
                }

                ExperimentInfo Info = null;
                lock (m_FoundList)
                {
                    // The event is reset only inside the lock and only when the list is empty, so
                    // the next WaitOne blocks until AddToFoundList sets it again.
                    if (m_FoundList.Count == 0)
                    {
                        m_WaitHandle_AnalyseLif.Reset();
                    }
                    else
                    {
                        // Takes the last item, so files found most recently get their readers
                        // first.
                        Info = m_FoundList[m_FoundList.Count - 1];
                        m_FoundList.RemoveAt(m_FoundList.Count-1);
                    }
                }

                if (m_bStopAnalyzeThreads)
                {
                    return;
                }
                
                // A file that cannot be read is skipped and the thread keeps running; that entry
                // just stays without a reader.
                try
                {
                    if (Info != null)
                    {
                        Info.CreateReader();
                    }            
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Sends a NewLif notice when more than 2.0 has passed on the timer since the last send, or
        /// when forced; otherwise it only marks one as owed. E.g. after a send at 0, calls at 0.5
        /// and 1.5 are held, and the check at the end of a folder at 2.5 sends one.
        /// </summary>
        void UpdateOnNewLif(bool bForceUpdate)
        {
            if (m_LIFSendTimer.CurrentTime() > 2.0 || bForceUpdate)
            {
                m_bOpenSend = false;
                m_LIFSendTimer.Start();

                PostMessage_NewLif BuiltMessage = new PostMessage_NewLif(0);
                BuiltMessage.Fire();
            }
            else
            {
                m_bOpenSend = true;
            }
        }

        /// <summary>
        /// Sends nothing unless a notice was held back, and then still obeys the time limit unless
        /// forced.
        /// </summary>
        void CheckOpenUpdateOnNewLif(bool bForceUpdate)
        {
            if (m_bOpenSend)
            {
                UpdateOnNewLif(bForceUpdate);
            }
        }

        /// <summary>
        /// Main scan thread: posts eStarted, loads the index, scans the disk, removes entries for
        /// vanished files, posts eAnalyseReady, writes a new index, shows any IO error and posts
        /// eWriteReady.
        /// </summary>
        void AnalyseProc()
        {
            bool bError = false;
            string ErrorMessage = "";
            XmlTextReader reader = null;
            if (m_bStopAnalyzeThreads)
            {
                return;
            }

            PostMessage_AnalyseReady BuildMessage = new PostMessage_AnalyseReady(EAnalyseState.eStarted);
            BuildMessage.Fire();

            try
            {
                if (File.Exists( m_DataBaseFilePath))
                {
                    reader = new XmlTextReader(m_DataBaseFilePath);
                    // With no resolver, the index reader does not load external resources named in
                    // the XML.
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        if (m_bStopAnalyzeThreads)
                        {
                            break;
                        }

                        if (reader.IsStartElement())
                        {
                            if (reader.LocalName.CompareTo("Files") == 0)
                            {
                                string Path = reader.GetAttribute("Path");
                                if (Path == null)
                                {
                                    Path = "";
                                }

                                // The index is used only if it was written for this exact root
                                // (compared case-sensitively) and this version; otherwise reading
                                // stops, and since the Files element comes first, nothing is
                                // loaded.
                                if (Path.CompareTo(this.m_RootFolder) != 0)
                                {
                                    break;
                                }

                                string sVersion = reader.GetAttribute("Version");
                                if (sVersion == null)
                                {
                                    sVersion = "";
                                }

                                if (sVersion.CompareTo(m_Version.ToString()) != 0)
                                {
                                    break;
                                }
                            }

                            // Each LifFile element becomes an experiment with a restored reader,
                            // placed in the tree and remembered in m_ReadedList until the scan
                            // finds the file again.
                            if (reader.LocalName.CompareTo("LifFile") == 0)
                            {
                                ExperimentInfo Info = new ExperimentInfo(reader);

                                string sFolder = Path.GetDirectoryName(Info.FileName);

                                Info.SetParentFolder(m_RootFolderInfo.GetFolderInfo(sFolder));
 
                                this.m_List.Add(Info);
                                m_ReadedList.Add(Info.FileName, Info);
                                UpdateOnNewLif(false);
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only IO errors are reported; others just end the index load, and the scan still
                // runs.
                if (e is IOException)
                {
                    ErrorMessage = e.Message;
                    bError = true;
                }
            }

            if (reader != null)
            {
                reader.Close();
            }

            // An IO error while loading the index skips the scan and leaves the old index file
            // untouched.
            if (!m_bStopAnalyzeThreads && !bError)
            {
                UpdateOnNewLif(true);
                try
                {
                    this.FindRecursive(m_RootFolder);
                    UpdateOnNewLif(true);
                }
                catch (Exception e)
                {
                    if (e is IOException)
                    {
                        ErrorMessage = e.Message;
                        bError = true;
                    }
                }

                // A scan that failed with an IO error skips this step, so files on a drive that
                // could not be reached are not dropped from the index as missing.
                if (!m_bStopAnalyzeThreads && !bError)
                {
                    // Keys still left in m_ReadedList are indexed files that the scan did not
                    // find; each one is taken out of the list and out of its folder.
                    foreach(string FileName in m_ReadedList.Keys)
                    {
                        foreach (ExperimentInfo Info in m_List)
                        {
                            if (Info.FileName.CompareTo(FileName) == 0)
                            {
                                Info.RemoveParentFolder();
                                m_List.Remove(Info);
                                break;
                            }
                        }
                    }

                    PostMessage_AnalyseReady BuildMessage2 = new PostMessage_AnalyseReady(EAnalyseState.eAnalyseReady);
                    BuildMessage2.Fire();

                    // The new index goes to a temporary file first and replaces the old one only
                    // once it is complete and closed.
                    string TempFileName = Path.GetTempFileName();
                    {
                           XmlTextWriter writer = new XmlTextWriter(TempFileName, Encoding.ASCII);
                            writer.Formatting = Formatting.Indented;
                            writer.WriteStartElement("Files");
                            writer.WriteAttributeString("Path", m_RootFolder);
                            writer.WriteAttributeString("Version", m_Version.ToString());

                            try
                            {
                                foreach (ExperimentInfo Info in m_List)
                                {
                                    // Makes sure every experiment has a current reader before its
                                    // entry is written; readers that are still valid are reused.
                                    Info.CreateReader();
                                    Info.CreateReaderInfo(writer);
                                    UpdateOnNewLif(false);
                                }
                                UpdateOnNewLif(true);
                            }
                            catch (Exception e)
                            {
                                if (e is IOException)
                                {
                                    ErrorMessage = e.Message;
                                    bError = true;
                                }
                            }

                            writer.WriteEndElement();
                            writer.Close();

                            // An index that cannot be replaced (read-only or locked) is reported below,
                            // and the temporary file is removed.
                            try
                            {
                                if (File.Exists(m_DataBaseFilePath))
                                {
                                    File.Delete(m_DataBaseFilePath);
                                }

                                File.Move(TempFileName, m_DataBaseFilePath);
                            }
                            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                            {
                                ErrorMessage = e.Message;
                                File.Delete(TempFileName);
                            }
                     }
                }
            }

            
            // One message box covers load, scan and write errors, together with a hint about drive
            // access.
            if (ErrorMessage.Length > 0)
            {
                string Message = "Maybe the physical drive or network folder is no longer accessible!";
                LMSMessageBox.Show(ErrorMessage + "\n\n" + Message, Properties.Resources.ID_APP_NAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            // Posted at the end of every run that got past the first stop check, including runs
            // that ended early or with an error.
            PostMessage_AnalyseReady BuildMessage3 = new PostMessage_AnalyseReady(EAnalyseState.eWriteReady);
            BuildMessage3.Fire();
			
			// The scan is done, so the analysis thread is told to stop and is woken to see it.
			m_bStopAnalyzeThreads = true;
            m_WaitHandle_AnalyseLif.Set();

        }

        /// <summary>
        /// Notice that new .lif entries are available; it is posted through MessageDecoupler, and
        /// GetHandler gives the event used to subscribe. This code always posts it with ID 0.
        /// </summary>
        public class PostMessage_NewLif : IPostMessage
        {
	        public int ID;
	        public PostMessage_NewLif(int TheID)
            {
                ID = TheID;
            }

	        public static PostMessageEvent GetHandler()
	        {
                return MessageDecoupler.GetHandler(typeof(PostMessage_NewLif));
            }

            public void Fire()
            {
            	MessageDecoupler.PostMessage(this);
            }
        }

        /// <summary>
        /// Stages reported by AnalyseProc, in the order they are posted.
        /// </summary>
        public enum EAnalyseState
        {
	        eStarted,
	        eAnalyseReady,
	        eWriteReady,
        };

        /// <summary>
        /// Carries the stage of a scan run in State.
        /// </summary>
        public class PostMessage_AnalyseReady : TPostMessage<PostMessage_AnalyseReady>
        {
            public EAnalyseState State;

            public PostMessage_AnalyseReady(EAnalyseState State)
            {
                this.State = State;
            }
        }
    }
}
