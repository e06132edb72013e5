// Stand-in for the native data-container client (CPPDC): it finds the data-container server of
// this machine on a socket port (default DCServer.DefaultPort), logs on and off, owns the
// handles it gives out (freed when the session ends), keeps the queue of changed elements the
// server reports and calls the registered update handler, and manages the temp folder. When the
// server runs in another process, the client maps the image memory files itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace MileRo
{
    public unsafe class CPPDC : MarshalByRefObject, IDisposable
    {
        private static CPPDC s_Current;

        private int m_Port = DCServer.DefaultPort;
        private DCServer m_Server;
        private bool m_bLoggedOn;
        private string m_UserName = "";
        private string m_ApplicationName = "";
        private string m_TempDirPath = Path.GetTempPath();
        private string m_LogFileName = "";
        private Action m_UpdateHandler;
        private Queue<int> m_ChangedElements = new Queue<int>();
        private List<IntPtr> m_Handles = new List<IntPtr>();
        private bool m_bRemote;
        // the memory of elements of a server in another process, mapped into this one
        private Dictionary<int, DCMemory> m_RemoteMemory = new Dictionary<int, DCMemory>();

        /// <summary>
        /// The first client created in this process (the one TaldeVel's DataContainerClient uses).
        /// </summary>
        public static CPPDC Current
        {
            get { return s_Current; }
        }

        public CPPDC()
        {
            if (s_Current == null)
                s_Current = this;
        }

        #region Connection

        /// <summary>
        /// Looks for the data container on this machine at the current port and connects to it.
        /// </summary>
        public bool InitSearchForDataContainer()
        {
            m_Server = DCServer.Find(m_Port);
            if (m_Server == null)
                m_Server = DCServer.Connect(m_Port);
            if (m_Server == null)
                m_Server = DCServer.Host(m_Port);
            m_bRemote = System.Runtime.Remoting.RemotingServices.IsTransparentProxy(m_Server);
            m_Server.Connect(this);
            return true;
        }

        /// <summary>
        /// The client lives until its session ends.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public bool SetSocketPort(int PortNumber)
        {
            if (m_Server != null)
                m_Server.Disconnect(this);
            m_Port = PortNumber;
            return InitSearchForDataContainer();
        }

        /// <summary>
        /// True while the server answers.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (m_Server == null)
                    return false;
                try
                {
                    return m_Server.Exists(DCServer.RootElementID);
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public DCServer Server
        {
            get
            {
                if (m_Server == null)
                    throw new DCException(DCException.DM_NOT_CONNECTED);
                return m_Server;
            }
        }

        public void LogOn(string UserName, string ApplicationName)
        {
            m_UserName = UserName ?? "";
            m_ApplicationName = ApplicationName ?? "";
            m_bLoggedOn = true;
        }

        public void LogOff()
        {
            m_bLoggedOn = false;
        }

        public bool IsLoggedOn
        {
            get { return m_bLoggedOn; }
        }

        public string ApplicationName
        {
            get { return m_ApplicationName; }
        }

        /// <summary>
        /// Ends the session: disconnects and frees every handle the client gave out.
        /// </summary>
        public void Dispose()
        {
            if (m_Server != null)
            {
                try
                {
                    m_Server.Disconnect(this);
                }
                catch (Exception)
                {
                    // the server's process has gone
                }
            }
            m_Server = null;
            lock (m_RemoteMemory)
            {
                foreach (DCMemory Memory in m_RemoteMemory.Values)
                    Memory.Dispose();
                m_RemoteMemory.Clear();
            }
            lock (m_Handles)
            {
                foreach (IntPtr Handle in m_Handles)
                    Marshal.FreeHGlobal(Handle);
                m_Handles.Clear();
            }
            lock (m_ChangedElements)
                m_ChangedElements.Clear();
            if (s_Current == this)
                s_Current = null;
        }

        #endregion

        #region Settings

        public void SetLogFileName(string FileName)
        {
            m_LogFileName = FileName ?? "";
        }

        public string LogFileName
        {
            get { return m_LogFileName; }
        }

        /// <summary>
        /// Sets the folder for temporary files; false if it does not exist and cannot be created.
        /// </summary>
        public bool SetTempDirPath(string PathName)
        {
            try
            {
                Directory.CreateDirectory(PathName);
            }
            catch (Exception)
            {
                return false;
            }
            m_TempDirPath = PathName;
            return true;
        }

        public string GetTempDirPath()
        {
            return m_TempDirPath;
        }

        /// <summary>
        /// Free bytes on the drive of the temp folder.
        /// </summary>
        public ulong GetFreeDiskSpace()
        {
            string Root = Path.GetPathRoot(Path.GetFullPath(m_TempDirPath));
            return (ulong)new DriveInfo(Root).AvailableFreeSpace;
        }

        #endregion

        #region Change notification

        public void SetClientUpdateHandler(Action Handler)
        {
            m_UpdateHandler = Handler;
        }

        /// <summary>
        /// Called by the server: queues the element and calls the update handler on a worker thread.
        /// </summary>
        public void QueueChange(int ElementID)
        {
            lock (m_ChangedElements)
                m_ChangedElements.Enqueue(ElementID);
            Action Handler = m_UpdateHandler;
            if (Handler != null)
                ThreadPool.QueueUserWorkItem(delegate { Handler(); });
        }

        /// <summary>
        /// The next changed element ID, or 0 if none is queued.
        /// </summary>
        public int GetNextChangedElement()
        {
            lock (m_ChangedElements)
                return m_ChangedElements.Count > 0 ? m_ChangedElements.Dequeue() : 0;
        }

        #endregion

        #region Handles

        private T* Alloc<T>() where T : unmanaged
        {
            IntPtr Handle = Marshal.AllocHGlobal(sizeof(T));
            lock (m_Handles)
                m_Handles.Add(Handle);
            *(T*)Handle = default(T);
            return (T*)Handle;
        }

        // True while the handle is one the client gave out and has not freed yet.
        private bool Owns(void* p)
        {
            lock (m_Handles)
                return m_Handles.Contains((IntPtr)p);
        }

        private void Free(void* p)
        {
            lock (m_Handles)
            {
                if (m_Handles.Remove((IntPtr)p))
                    Marshal.FreeHGlobal((IntPtr)p);
            }
        }

        /// <summary>
        /// A handle of the element, owned by the client until the session ends.
        /// </summary>
        public CDCObject* GetObject(int ElementID)
        {
            if (!Server.Exists(ElementID))
                throw new DCException(DCException.DM_ELEMENT_NOT_FOUND);
            CDCObject* p = Alloc<CDCObject>();
            p->m_ElementID = ElementID;
            return p;
        }

        /// <summary>
        /// A handle of a part of an image's memory; DescriptionHandle is the caller's key of its description.
        /// </summary>
        public CDCImage* GetImage(int ElementID, ulong Offset, int DescriptionHandle)
        {
            CDCImage* p = Alloc<CDCImage>();
            p->m_ElementID = ElementID;
            p->m_Offset = Offset;
            p->m_DescriptionHandle = DescriptionHandle;
            return p;
        }

        public void FreeImage(CDCImage* p)
        {
            Free(p);
        }

        /// <summary>
        /// Access to the image memory from Offset on. Allocates the memory (Size bytes) if the
        /// element has none yet and bWrite is set.
        /// </summary>
        public CDCMemoryAccess* GetMemoryAccess(int ElementID, ulong Offset, ulong Size, bool bWrite)
        {
            DCServer S = Server;
            IntPtr Memory = GetMemory(ElementID);
            if (Memory == IntPtr.Zero)
            {
                if (!bWrite)
                    return null;
                S.AllocMemory(ElementID, Size);
                Memory = GetMemory(ElementID);
            }
            CDCMemoryAccess* p = Alloc<CDCMemoryAccess>();
            p->m_ElementID = bWrite ? ElementID : -ElementID;
            p->m_pData = (IntPtr)((long)Memory + (long)Offset);
            p->m_Size = S.GetMemorySize(ElementID) - Offset;
            return p;
        }

        // The element's memory in this process: the server's own, or its file mapped here.
        private IntPtr GetMemory(int ElementID)
        {
            if (!m_bRemote)
                return Server.GetMemory(ElementID);
            string File = Server.GetMemoryFile(ElementID);
            lock (m_RemoteMemory)
            {
                DCMemory Memory;
                if (m_RemoteMemory.TryGetValue(ElementID, out Memory) && Memory.Path != File)
                {
                    Memory.Dispose();
                    m_RemoteMemory.Remove(ElementID);
                    Memory = null;
                }
                if (File == null)
                    return IntPtr.Zero;
                if (Memory == null)
                {
                    Memory = DCMemory.Open(File, Server.GetMemorySize(ElementID));
                    m_RemoteMemory[ElementID] = Memory;
                }
                return Memory.Pointer;
            }
        }

        /// <summary>
        /// Ends a memory access; a write access reports the element as changed.
        /// </summary>
        public void CleanMemoryAccess(CDCMemoryAccess* p)
        {
            if (p == null || !Owns(p))
                return;
            if (p->m_ElementID > 0 && m_Server != null && m_Server.Exists(p->m_ElementID))
                m_Server.MemoryWritten(p->m_ElementID);
            Free(p);
        }

        public CDCMemoryLock* LockMemory(int ElementID)
        {
            Server.LockMemory(ElementID);
            CDCMemoryLock* p = Alloc<CDCMemoryLock>();
            p->m_ElementID = ElementID;
            return p;
        }

        public void UnlockMemory(CDCMemoryLock* p)
        {
            if (p == null || !Owns(p))
                return;
            if (m_Server != null)
                m_Server.UnlockMemory(p->m_ElementID);
            Free(p);
        }

        #endregion

        #region Save and load

        /// <summary>
        /// Saves the element with its descendants and memory into a file.
        /// </summary>
        public void SaveElement(int ElementID, string FileName)
        {
            File.WriteAllText(FileName, Server.SaveElementToXML(ElementID, true, true));
        }

        /// <summary>
        /// Loads the elements of a file saved by SaveElement; returns the top element's ID.
        /// </summary>
        public int LoadElement(string FileName, int ParentID)
        {
            return Server.LoadElementFromXML(File.ReadAllText(FileName), ParentID, m_ApplicationName);
        }

        #endregion
    }
}
