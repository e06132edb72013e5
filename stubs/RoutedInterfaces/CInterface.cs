// Stand-in for the native router of the routed interfaces (see Router.cs): the client handles
// that the wrappers of CyteZo hold as pointers. A handle names one registered interface; its calls
// go through the Router.
using System;
using System.Runtime.InteropServices;

namespace RALVONORoutedInterfaces
{
    /// <summary>
    /// The part every client handle shares: the registry ID it is bound to, the process that
    /// registered it and the last error.
    /// </summary>
    public struct CInterface
    {
        public const int ErrorNone = 0;
        public const int ErrorNotFound = 1;
        public const int ErrorNoAnswer = 2;

        private int m_ID;
        private int m_ProcessID;
        private int m_LastError;

        /// <summary>
        /// Binds to the first interface of that name with that description; a Data of -1 takes any
        /// data value.
        /// </summary>
        public CInterface(string Name, string Description, int Data)
        {
            m_ID = 0;
            m_ProcessID = -1;
            m_LastError = ErrorNotFound;
            foreach (RegisteredInterface Entry in Router.GetInterfaces(Name))
            {
                if (Entry.Description == Description && (Data == -1 || Entry.Data == Data))
                {
                    m_ID = Entry.ID;
                    m_ProcessID = Entry.ProcessID;
                    m_LastError = ErrorNone;
                    break;
                }
            }
        }

        public int ProcessID { get { return m_ProcessID; } }
        public int GetLastError() { return m_LastError; }

        /// <summary>
        /// True while the interface is registered and its program answers.
        /// </summary>
        public bool Start()
        {
            m_LastError = m_ID != 0 && Router.IsAlive(m_ID) ? ErrorNone : ErrorNoAnswer;
            return m_LastError == ErrorNone;
        }

        /// <summary>
        /// Calls a method of the interface; null when it could not be reached.
        /// </summary>
        public string[] Call(string Method, params string[] Args)
        {
            string[] Result = m_ID != 0 ? Router.Call(m_ID, Method, Args) : null;
            m_LastError = Result != null ? ErrorNone : ErrorNoAnswer;
            return Result;
        }

        /// <summary>
        /// Calls a method whose first result is a bool; false when it could not be reached.
        /// </summary>
        public bool CallBool(out string[] Result, string Method, params string[] Args)
        {
            Result = Call(Method, Args);
            return Result != null && Result.Length > 0 && Result[0] == "1";
        }

        internal static unsafe void* New(int Size, CInterface Interface)
        {
            CInterface* p = (CInterface*)Marshal.AllocHGlobal(Size);
            *p = Interface;
            return p;
        }

        internal static unsafe void Delete(void* p)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    public unsafe struct CInterface_ImageTool
    {
        public CInterface Interface;
        public static CInterface_ImageTool* Create(string Description, int Data) { return (CInterface_ImageTool*)CInterface.New(sizeof(CInterface_ImageTool), new CInterface("ImageTool", Description, Data)); }
        public static void Delete(CInterface_ImageTool* p) { CInterface.Delete(p); }
    }

    public unsafe struct CInterface_Window
    {
        public CInterface Interface;
        public static CInterface_Window* Create(string Description, int Data) { return (CInterface_Window*)CInterface.New(sizeof(CInterface_Window), new CInterface("Window", Description, Data)); }
        public static void Delete(CInterface_Window* p) { CInterface.Delete(p); }
    }

    public unsafe struct CInterface_DyeDatabase
    {
        public CInterface Interface;
        public static CInterface_DyeDatabase* Create(string Description, int Data) { return (CInterface_DyeDatabase*)CInterface.New(sizeof(CInterface_DyeDatabase), new CInterface("DyeDatabase", Description, Data)); }
        public static void Delete(CInterface_DyeDatabase* p) { CInterface.Delete(p); }
    }

    public unsafe struct CInterface_MainApp
    {
        public CInterface Interface;
        public static CInterface_MainApp* Create(string Description, int Data) { return (CInterface_MainApp*)CInterface.New(sizeof(CInterface_MainApp), new CInterface("MainApp", Description, Data)); }
        public static void Delete(CInterface_MainApp* p) { CInterface.Delete(p); }
    }

    public unsafe struct CInterface_GIST
    {
        public CInterface Interface;
        public static CInterface_GIST* Create(string Description) { return (CInterface_GIST*)CInterface.New(sizeof(CInterface_GIST), new CInterface("GIST", Description, -1)); }
        public static void Delete(CInterface_GIST* p) { CInterface.Delete(p); }
    }

    public unsafe struct CInterface_RouterTest
    {
        public CInterface Interface;
        public static void Delete(CInterface_RouterTest* p) { CInterface.Delete(p); }
    }
}
