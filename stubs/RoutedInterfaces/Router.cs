// Stand-in for the native router of the routed interfaces (RALVONORoutedInterfaces), which is
// outside code that can't be had. It carries named calls between the programs that run on this
// machine: a program registers an interface (a name such as "ImageTool", a description and a data
// value) in a registry folder, one file per interface, and answers calls on a 127.0.0.1 port.
// Another program lists the registered interfaces and calls them through that port; calls to an
// interface of the own process go straight to its handler. The folder is
// %TEMP%/RoutedInterfaces, or the folder named by the environment variable ROUTEDINTERFACES_DIR.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RALVONORoutedInterfaces
{
    /// <summary>
    /// Answers one call on a registered interface: the first string of the result is the return
    /// value, the rest are the out values. null means the method is unknown.
    /// </summary>
    public delegate string[] RoutedCallHandler(string Method, string[] Args);

    /// <summary>
    /// One entry of the registry.
    /// </summary>
    public class RegisteredInterface
    {
        public int ID;
        public string Name = "";
        public string Description = "";
        public int Data;
        public int ProcessID;
        public int Port;
    }

    public static class Router
    {
        private class LocalInterface
        {
            public RoutedCallHandler Handler;
            public SynchronizationContext Context;
        }

        private static readonly object m_Lock = new object();
        private static readonly Dictionary<int, LocalInterface> m_Local = new Dictionary<int, LocalInterface>();
        private static readonly Random m_Random = new Random();
        private static TcpListener m_Listener;
        private static int m_Port;

        /// <summary>
        /// Timeout of a call to another program, in milliseconds.
        /// </summary>
        public static int CallTimeout = 10000;

        public static string RegistryPath
        {
            get
            {
                string Path = Environment.GetEnvironmentVariable("ROUTEDINTERFACES_DIR");
                if (String.IsNullOrEmpty(Path))
                    Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "RoutedInterfaces");
                Directory.CreateDirectory(Path);
                return Path;
            }
        }

        /// <summary>
        /// The element ID that all programs on this machine share for the registry; 0 while none
        /// is set.
        /// </summary>
        public static int RegistryElementID
        {
            get
            {
                string File = Path.Combine(RegistryPath, "RegisteredInterfaces.id");
                int ID = 0;
                try { Int32.TryParse(System.IO.File.ReadAllText(File), out ID); }
                catch (IOException) { }
                return ID;
            }
            set
            {
                System.IO.File.WriteAllText(Path.Combine(RegistryPath, "RegisteredInterfaces.id"), value.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Publishes an interface of this process and returns its registry ID. The handler runs
        /// in the synchronization context that is current here (the UI thread of a form), when
        /// the call comes from another program.
        /// </summary>
        public static int Register(string Name, string Description, int Data, RoutedCallHandler Handler)
        {
            lock (m_Lock)
            {
                StartListener();
                string[] Lines = new string[] { Name, Description, Data.ToString(CultureInfo.InvariantCulture),
                    Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture), m_Port.ToString(CultureInfo.InvariantCulture) };
                string Temp = Path.Combine(RegistryPath, Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllLines(Temp, Lines);
                while (true)
                {
                    int ID = m_Random.Next(1, Int32.MaxValue);
                    try
                    {
                        // The move fails when the ID is taken, so every ID stays unique.
                        File.Move(Temp, EntryFile(ID));
                    }
                    catch (IOException)
                    {
                        continue;
                    }
                    m_Local[ID] = new LocalInterface { Handler = Handler, Context = SynchronizationContext.Current };
                    return ID;
                }
            }
        }

        public static void Unregister(int ID)
        {
            lock (m_Lock)
            {
                if (m_Local.Remove(ID))
                    File.Delete(EntryFile(ID));
            }
        }

        /// <summary>
        /// All interfaces of that name whose program still runs; entries of ended programs are
        /// removed.
        /// </summary>
        public static List<RegisteredInterface> GetInterfaces(string Name)
        {
            List<RegisteredInterface> List = new List<RegisteredInterface>();
            foreach (string File in Directory.GetFiles(RegistryPath, "*.interface"))
            {
                RegisteredInterface Entry = Read(File);
                if (Entry != null && Entry.Name == Name)
                    List.Add(Entry);
            }
            List.Sort(delegate(RegisteredInterface a, RegisteredInterface b) { return a.ID.CompareTo(b.ID); });
            return List;
        }

        /// <summary>
        /// The entry of that ID, or null when it is gone or its program has ended.
        /// </summary>
        public static RegisteredInterface Find(int ID)
        {
            return Read(EntryFile(ID));
        }

        /// <summary>
        /// Calls a method of a registered interface. Returns null when the interface is gone, its
        /// program does not answer or the method is unknown.
        /// </summary>
        public static string[] Call(int ID, string Method, params string[] Args)
        {
            LocalInterface Local = null;
            lock (m_Lock)
                m_Local.TryGetValue(ID, out Local);
            if (Local != null)
                return Local.Handler(Method, Args);

            RegisteredInterface Entry = Find(ID);
            if (Entry == null)
                return null;
            try
            {
                using (TcpClient Client = new TcpClient())
                {
                    IAsyncResult Connecting = Client.BeginConnect(IPAddress.Loopback, Entry.Port, null, null);
                    if (!Connecting.AsyncWaitHandle.WaitOne(CallTimeout))
                        return null;
                    Client.EndConnect(Connecting);
                    Client.ReceiveTimeout = CallTimeout;
                    NetworkStream Stream = Client.GetStream();
                    BinaryWriter Writer = new BinaryWriter(Stream);
                    Writer.Write(ID);
                    Writer.Write(Method);
                    WriteStrings(Writer, Args);
                    Writer.Flush();
                    return ReadStrings(new BinaryReader(Stream));
                }
            }
            catch (IOException)
            {
                return null;
            }
            catch (SocketException)
            {
                return null;
            }
        }

        /// <summary>
        /// True while the interface is registered and its program answers.
        /// </summary>
        public static bool IsAlive(int ID)
        {
            lock (m_Lock)
            {
                if (m_Local.ContainsKey(ID))
                    return true;
            }
            // The empty method name only asks whether the interface is there.
            return Find(ID) != null && Call(ID, "") != null;
        }

        private static string EntryFile(int ID)
        {
            return Path.Combine(RegistryPath, ID.ToString(CultureInfo.InvariantCulture) + ".interface");
        }

        private static RegisteredInterface Read(string File)
        {
            string[] Lines;
            try { Lines = System.IO.File.ReadAllLines(File); }
            catch (IOException) { return null; }
            if (Lines.Length < 5)
                return null;
            RegisteredInterface Entry = new RegisteredInterface();
            Entry.ID = Int32.Parse(Path.GetFileNameWithoutExtension(File), CultureInfo.InvariantCulture);
            Entry.Name = Lines[0];
            Entry.Description = Lines[1];
            Entry.Data = Int32.Parse(Lines[2], CultureInfo.InvariantCulture);
            Entry.ProcessID = Int32.Parse(Lines[3], CultureInfo.InvariantCulture);
            Entry.Port = Int32.Parse(Lines[4], CultureInfo.InvariantCulture);
            if (!IsRunning(Entry.ProcessID))
            {
                try { System.IO.File.Delete(File); }
                catch (IOException) { }
                return null;
            }
            return Entry;
        }

        private static bool IsRunning(int ProcessID)
        {
            try
            {
                return !Process.GetProcessById(ProcessID).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        private static void StartListener()
        {
            if (m_Listener != null)
                return;
            m_Listener = new TcpListener(IPAddress.Loopback, 0);
            m_Listener.Start();
            m_Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            Thread Accepting = new Thread(Accept);
            Accepting.IsBackground = true;
            Accepting.Name = "RoutedInterfaces";
            Accepting.Start();
        }

        private static void Accept()
        {
            while (true)
            {
                TcpClient Client = m_Listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { Answer(Client); });
            }
        }

        /// <summary>
        /// Answers one call from another program; an unknown ID or method gets the count -1.
        /// </summary>
        private static void Answer(TcpClient Client)
        {
            using (Client)
            {
                try
                {
                    NetworkStream Stream = Client.GetStream();
                    BinaryReader Reader = new BinaryReader(Stream);
                    int ID = Reader.ReadInt32();
                    string Method = Reader.ReadString();
                    string[] Args = ReadStrings(Reader);
                    LocalInterface Local = null;
                    lock (m_Lock)
                        m_Local.TryGetValue(ID, out Local);
                    string[] Result = null;
                    if (Local != null && Method.Length == 0)
                        Result = new string[0];
                    else if (Local != null && Local.Context != null)
                        Local.Context.Send(delegate { Result = Local.Handler(Method, Args); }, null);
                    else if (Local != null)
                        Result = Local.Handler(Method, Args);
                    BinaryWriter Writer = new BinaryWriter(Stream);
                    WriteStrings(Writer, Result);
                    Writer.Flush();
                }
                catch (Exception)
                {
                    // The caller sees the closed connection as a failed call.
                }
            }
        }

        private static void WriteStrings(BinaryWriter Writer, string[] Strings)
        {
            if (Strings == null)
            {
                Writer.Write(-1);
                return;
            }
            Writer.Write(Strings.Length);
            foreach (string s in Strings)
                Writer.Write(s ?? "");
        }

        private static string[] ReadStrings(BinaryReader Reader)
        {
            int Count = Reader.ReadInt32();
            if (Count < 0)
                return null;
            string[] Strings = new string[Count];
            for (int i = 0; i < Count; i++)
                Strings[i] = Reader.ReadString();
            return Strings;
        }
    }
}
