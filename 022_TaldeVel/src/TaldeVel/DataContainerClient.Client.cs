using System;
using MileRo;

namespace TaldeVel
{
    /// <summary>
    /// The half of DataContainerClient that talks to the native client (CPPDC).
    /// </summary>
    public partial class DataContainerClient
    {
        #region Private member variables

        /// <summary>
        /// The native client; null once the connection is destroyed.
        /// </summary>
        private CPPDC m_pClient = null;

        private static string m_LogFileName = "";

        /// <summary>
        /// Memory reserved at start-up so that the buffer manager finds a large free block later.
        /// </summary>
        private static IntPtr m_pStartUpMemory = IntPtr.Zero;

        #endregion

        #region Static settings

        /// <summary>
        /// Sets the file the client writes its log into; it takes effect when the client is created.
        /// </summary>
        public static void SetLogFileName(string LogFileName)
        {
            m_LogFileName = LogFileName;
            if (m_pStaticInstance != null && m_pStaticInstance.m_pClient != null)
                m_pStaticInstance.m_pClient.SetLogFileName(LogFileName);
        }

        /// <summary>
        /// Reserves a block of memory for the buffer manager before the program loads its modules.
        /// </summary>
        public static void AllocVirtualMemoryForStartUp()
        {
            if (m_pStartUpMemory == IntPtr.Zero)
                m_pStartUpMemory = System.Runtime.InteropServices.Marshal.AllocHGlobal(1 << 20);
        }

        /// <summary>
        /// Frees the block AllocVirtualMemoryForStartUp reserved.
        /// </summary>
        public static void FreeVirtualMemoryForStartUp()
        {
            if (m_pStartUpMemory != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(m_pStartUpMemory);
            m_pStartUpMemory = IntPtr.Zero;
        }

        #endregion

        #region Connection

        // Creates the native client and looks for the data container.
        private bool Init()
        {
            try
            {
                m_pClient = new CPPDC();
                m_pClient.SetLogFileName(m_LogFileName);
                if (!m_pClient.InitSearchForDataContainer())
                {
                    m_pClient.Dispose();
                    m_pClient = null;
                    return false;
                }
                m_Factory = new DMObjectFactory();
                return true;
            }
            catch (DCException)
            {
                m_pClient = null;
                return false;
            }
        }

        // Ends the client session; the handles the client gave out are freed with it, and the
        // next CreateAndInitInstance creates a new client.
        private void DestroyConnection()
        {
            if (m_pClient != null)
            {
                m_pClient.Dispose();
                m_pClient = null;
            }
            if (m_pStaticInstance == this)
                m_pStaticInstance = null;
        }

        /// <summary>
        /// The native client; throws a DMException when the connection is destroyed.
        /// </summary>
        internal CPPDC Client
        {
            get
            {
                if (m_pClient == null)
                    throw new DMException(DMExceptionIDs.DM_NOT_CONNECTED);
                return m_pClient;
            }
        }

        /// <summary>
        /// The native client of the shared instance.
        /// </summary>
        internal static CPPDC CurrentClient
        {
            get
            {
                if (m_pStaticInstance == null)
                    throw new DMException(DMExceptionIDs.DM_NOT_CONNECTED);
                return m_pStaticInstance.Client;
            }
        }

        /// <summary>
        /// Runs a call into the native client and turns its errors into DMExceptions.
        /// </summary>
        internal static T Call<T>(Func<T> Function)
        {
            try
            {
                return Function();
            }
            catch (DCException e)
            {
                throw new DMException(e.ErrorCode);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                // the data container's process has gone
                throw new DMException(DMExceptionIDs.DM_NOT_CONNECTED);
            }
        }

        internal static void Call(Action Function)
        {
            Call<bool>(() => { Function(); return true; });
        }

        public void LogOn(string UserName, string ApplicationName)
        {
            Client.LogOn(UserName, ApplicationName);
        }

        public void LogOff()
        {
            Client.LogOff();
        }

        #endregion

        #region Temp directory

        /// <summary>
        /// Sets the folder for the container's temporary files; throws a DMException if it cannot be used.
        /// </summary>
        public void SetTempDirPath(string PathName)
        {
            if (!Client.SetTempDirPath(PathName))
                throw new DMException(DMExceptionIDs.DM_FILE_ERROR);
        }

        public string GetTempDirPath()
        {
            return Client.GetTempDirPath();
        }

        /// <summary>
        /// Free bytes on the drive of the temp folder.
        /// </summary>
        public ulong GetFreeDiskSpace()
        {
            try
            {
                return Client.GetFreeDiskSpace();
            }
            catch (Exception)
            {
                throw new DMException(DMExceptionIDs.DM_FILE_ERROR);
            }
        }

        #endregion

        #region Changes

        /// <summary>
        /// The ID of the next element the container reported as changed; 0 when there is none.
        /// </summary>
        public int GetNextChangedElement()
        {
            return Client.GetNextChangedElement();
        }

        #endregion

        #region Elements

        public int GetParentElementID(int ElementID)
        {
            return Call(() => Client.Server.GetParent(ElementID));
        }

        /// <summary>
        /// Moves an element under another parent.
        /// </summary>
        public void MoveElement(int ElementID, int NewParentID)
        {
            Call(() => Client.Server.MoveElement(ElementID, NewParentID));
        }

        #endregion

        #region Load and save

        /// <summary>
        /// Saves the element with its children and image memory into a file.
        /// </summary>
        public bool SaveElement(int ElementID, string FileName, LoadSaveCallback Callback)
        {
            string Name = Call(() => Client.Server.GetName(ElementID));
            if (Callback != null)
                Callback(Name, 1, 1, 0.0);
            // An experiment remembers the file it is saved to.
            DMExperiment Experiment = m_Factory.GetElement(ElementID) as DMExperiment;
            string OldPath = Experiment != null ? Experiment.GetPath() : null;
            if (Experiment != null)
                Experiment.SetPath(FileName);
            try
            {
                Client.SaveElement(ElementID, FileName);
            }
            catch (DCException e)
            {
                if (Experiment != null)
                    Experiment.SetPath(OldPath);
                throw new DMException(e.ErrorCode);
            }
            catch (Exception e)
            {
                if (Experiment != null)
                    Experiment.SetPath(OldPath);
                if (e is System.IO.IOException || e is UnauthorizedAccessException)
                    return false;
                throw;
            }
            if (Experiment != null)
            {
                Experiment.SetIsSavedFlag(true);
                Experiment.ResetChangeFlagRecursive();
            }
            if (Callback != null)
                Callback(Name, 1, 1, 100.0);
            return true;
        }

        /// <summary>
        /// Loads the elements of a file under the given parent. ResultID is the ID of the loaded
        /// element, 0 if the file could not be read.
        /// </summary>
        public bool LoadElement(int ParentID, string FileName, LoadSaveCallback Callback, out int ResultID)
        {
            ResultID = 0;
            try
            {
                if (Callback != null)
                    Callback(System.IO.Path.GetFileName(FileName), 1, 1, 0.0);
                ResultID = Client.LoadElement(FileName, ParentID);
                // A loaded experiment is named after its file, points at it and counts as saved
                // and unchanged.
                DMExperiment Experiment = m_Factory.GetElement(ResultID) as DMExperiment;
                if (Experiment != null)
                {
                    Experiment.SetName(System.IO.Path.GetFileNameWithoutExtension(FileName));
                    Experiment.SetPath(FileName);
                    Experiment.SetIsSavedFlag(true);
                    Experiment.ResetChangeFlagRecursive();
                }
            }
            catch (DCException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            if (Callback != null)
                Callback(System.IO.Path.GetFileName(FileName), 1, 1, 100.0);
            return true;
        }

        /// <summary>
        /// The element with its children as XML (root MileRoHeader), without image memory.
        /// </summary>
        public string SaveElementToXML(int ElementID)
        {
            return SaveElementToXML(ElementID, true);
        }

        public string SaveElementToXML(int ElementID, bool bRecursive)
        {
            return Call(() => Client.Server.SaveElementToXML(ElementID, bRecursive, false));
        }

        /// <summary>
        /// Creates the elements of an XML from SaveElementToXML at the top level; NewElementID is
        /// the ID of the top one.
        /// </summary>
        public bool LoadElementFromXML(string XML, out int NewElementID)
        {
            NewElementID = 0;
            try
            {
                NewElementID = Client.Server.LoadElementFromXML(XML, 0, Client.ApplicationName);
            }
            catch (DCException)
            {
                return false;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
