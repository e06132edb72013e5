/*
 * Holds the browser's persisted settings (last browse path, appearance choice and browse history)
 * in one instance that Create builds and Instance returns, null until Create has run. The private
 * constructor loads Options.xml from the user data folder. Each setter, and each new history
 * entry, rewrites the whole file. Each history position doubles as the number of a cache file.
 * When the history is full, the oldest entry is dropped and the cache files are renumbered down by
 * one, so positions and files stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using LifFileBrowser.Properties;

namespace LifFileBrowser
{
	internal class ApplicationLogic
	{
		/// <summary>
		/// Capacity of the history, and also the number of Browse attributes ReadOptions scans and
		/// cache-file slots StoreInBrowseHistory renumbers.
		/// </summary>
		private const int MAX_BROWSE_HISTORY = 10;
		/// <summary>
		/// {0} is the history position; position 3, for example, gives Read3XML.xml.
		/// </summary>
		private const string CACHE_FILE_NAME = "Read{0}XML.xml";

        private static ApplicationLogic s_Instance = null;
        private LifSelection m_LIFSelection = new LifSelection();
        private string m_LastBrowsePath = "";
        private bool m_LastAppearanceNice = true;
        private List<string> m_BrowseHistory = new List<string>();
        private ExperimentManager m_ExpManager = new ExperimentManager();

        private ApplicationLogic()
        {
            // Settings load once, here. A missing file leaves the field defaults (empty path, nice
            // appearance, empty history), and a load error is shown in a message box instead of
            // being thrown.
            this.ReadOptions();
        }

        public static ApplicationLogic Instance
        {
            get
            {
                return s_Instance;
            }
        }

        public LifSelection LIFSelection
        {
            get
            {
                return m_LIFSelection;
            }
        }

        public string LastBrowsePath
        {
            get
            {
                return m_LastBrowsePath;
            }
            set
            {
                m_LastBrowsePath = value;
                // Every assignment rewrites Options.xml, even when the value is unchanged.
                this.SaveOptions();
            }
        }

        public bool LastAppereanceWasNice
        {
            get
            {
                return m_LastAppearanceNice;
            }
            set
            {
                m_LastAppearanceNice = value;
                this.SaveOptions();
            }
        }

		/// <summary>
		/// This is the live list, so edits made through it reach disk only when a setter or
		/// StoreInBrowseHistory next saves.
		/// </summary>
		public List<string> BrowseHistory
		{
			get
			{
				return m_BrowseHistory;
			}
		}

		public ExperimentManager TheExperimentManager
		{
			get
			{
				return m_ExpManager;
			}
		}

        public static void Create()
        {
            // Only the first call builds the instance, which also reads the options file; later
            // calls change nothing.
            if (s_Instance == null)
            {
                s_Instance = new ApplicationLogic();
            }
        }

        private string OptionsFileName
        {
            get
            {
                // Each read goes through GetLifBrowserUserDataPath, which creates the folders if
                // they are missing.
                return (AppEnvironment.GetLifBrowserUserDataPath() + @"\Options.xml");
            }
        }

        private string GetCacheFileName(int Index)
        {
            return AppEnvironment.GetLifBrowserUserDataPath() + @"\" + String.Format(CACHE_FILE_NAME, Index);
        }

        /// <summary>
        /// Returns the cache file name for the path's history position, appending the path first if
        /// it is new. A known path keeps its position, and nothing is saved in that case.
        /// </summary>
        public string StoreInBrowseHistory(string Path)
        {
            int Index = 0;

            Path = FolderInfo.AssureTrailingSeparator(Path);

            foreach (string OnePath in m_BrowseHistory)
            {
                // Stored entries are normalised again here because paths loaded by ReadOptions may
                // lack the trailing separator. Normalising means "C:\a" and "C:\a\" count as the
                // same folder; the comparison itself is an exact, case-sensitive string match.
                string CheckPath = FolderInfo.AssureTrailingSeparator(OnePath);
                if (Path == CheckPath)
                {
                    return this.GetCacheFileName(Index);
                }

                Index++;
            }

            // Eviction happens only when the history is already full, so a new path always has
            // room after it.
            if (m_BrowseHistory.Count >= MAX_BROWSE_HISTORY)
            {
                m_BrowseHistory.RemoveAt(0);
                this.TheExperimentManager.Reset();

                // Slot 0's cache belongs to the dropped entry. Deleting it also frees name 0 as
                // the target for slot 1's move.
                string File10 = GetCacheFileName(0);
                if (System.IO.File.Exists(File10))
                {
                    System.IO.File.Delete(File10);
                }

                // Moving in ascending order means each target was just vacated. With ten entries,
                // Read1 becomes Read0, and so on up to Read9 becoming Read8, which leaves slot 9
                // free for the new path. A move is skipped when its source is missing or its
                // target still exists.
                for (int i = 1; i < MAX_BROWSE_HISTORY; i++)
                {
                    File10 = GetCacheFileName(i);
                    string File9 = GetCacheFileName(i - 1);

                    if (System.IO.File.Exists(File10) && !System.IO.File.Exists(File9))
                    {
                        System.IO.File.Move(File10, File9);
                    }
                }
            }

            m_BrowseHistory.Add(Path);
            this.SaveOptions();

            // After an eviction the count is back to ten, so the new path gets position 9.
            return this.GetCacheFileName(m_BrowseHistory.Count - 1);
        }

        /// <summary>
        /// Serialises the whole option set in one go. Failures are shown in a message box and are
        /// not rethrown to the caller.
        /// </summary>
        private void SaveOptions()
        {
            try
            {
                XmlDocument OptionDoc = new XmlDocument();
                XmlElement RootNode = OptionDoc.CreateElement("Options");
                OptionDoc.AppendChild(RootNode);

                RootNode.SetAttribute("LastFileName", m_LastBrowsePath);
                // ReadOptions treats any value other than "nice" as false, so "sensible" stands
                // for the other appearance.
                RootNode.SetAttribute("LastAppearance", (m_LastAppearanceNice) ? "nice" : "sensible");

                // History entries become attributes Browse0, Browse1, … on one element, in list
                // order. The element is left out entirely when the history is empty.
                if (m_BrowseHistory.Count > 0)
                {
                    XmlElement HistoryNode = OptionDoc.CreateElement("Browse-History");
                    RootNode.AppendChild(HistoryNode);

                    int Index = 0;
                    foreach (string OnePath in m_BrowseHistory)
                    {
                        HistoryNode.SetAttribute("Browse" + Index.ToString(), OnePath);
                        Index++;
                    }
                }

                OptionDoc.Save(this.OptionsFileName);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.ToString());
            }
        }

        /// <summary>
        /// Missing attributes come back from GetAttribute as empty strings. A missing LastFileName
        /// therefore becomes an empty path, and a missing LastAppearance turns the nice flag off.
        /// </summary>
        private void ReadOptions()
        {
            try
            {
                if (System.IO.File.Exists(this.OptionsFileName))
                {
                    XmlDocument OptionDoc = new XmlDocument();
                    OptionDoc.Load(this.OptionsFileName);

                    m_LastBrowsePath = OptionDoc.DocumentElement.GetAttribute("LastFileName");
                    m_LastAppearanceNice = OptionDoc.DocumentElement.GetAttribute("LastAppearance").Equals("nice") ? true : false;

                    XmlNodeList HistoryList = OptionDoc.DocumentElement.GetElementsByTagName("Browse-History");
                    // GetElementsByTagName searches all descendants of the root, not only its
                    // direct children.
                    foreach (XmlElement OneHistoryElement in HistoryList)
                    {
                        for (int i = 0; i < MAX_BROWSE_HISTORY; i++)
                        {
                            string BrowsePath = OneHistoryElement.GetAttribute("Browse" + i.ToString());
                            // Empty Browse slots are skipped, so gaps close up while the stored
                            // order is kept.
                            if (BrowsePath != "")
                            {
                                m_BrowseHistory.Add(BrowsePath);
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(E.ToString());
            }
        }
    }
}
