using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Collections;
using SolveVia.Common;

namespace SolveVia
{
    /// <summary>
    /// This object initiates a tcp socket for listening on the server side for incoming connetions
    /// from a client side.
    /// </summary>
    [Author("Sample Author", Version = 1,Date="07.07.2009")]
    public class Server
    {
        /// <summary>
        /// Clients are numbered by list position plus one. Entries are set to null on disconnect
        /// but never removed, so the numbers stay stable.
        /// </summary>
        private ArrayList workerSocketList = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// This only ever increases. It matches the list count only as long as entries are never
        /// removed.
        /// </summary>
        private int clientCount = 0;
        private AsyncCallback pfnWorkerCallBack;
        private Socket     mainSocket = null;
        private int portNumber = 399;
        /// <summary>
        /// This is never used to bind. StartListening binds to every IPv4 interface.
        /// </summary>
        private string ipAddress = "127.0.0.1";
        private Log log = new Log("VelneFenServerLog.txt");


        /// <summary>
        /// This constructor accepts the port number for the server socket.
        /// </summary>
        /// <param name="portNo"></param>
         [Author("Sample Author", Version = 1,Date="07.07.2009")]
         [IsTested]
        public Server(int portNo)
        {
            portNumber =portNo;

        }


        /// <summary>
        /// This method starts the socket listening on the port number that was given in the stated
        /// constructor.
        /// </summary>
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        public void StartListening()
        {
            try
            {
                // Set a protocol port number where the socket shall listen to
                // Create the listening socket...
                Int32 iPortNumber = System.Convert.ToInt32(PortNumber);

                mainSocket = new Socket(AddressFamily.InterNetwork,
                    SocketType.Stream,ProtocolType.Tcp);
                IPEndPoint ipLocal = new IPEndPoint(IPAddress.Any, iPortNumber);
                // Bind to local IP Address...
                mainSocket.Bind(ipLocal);
                // Start listening...
                mainSocket.Listen(4);
                // Create the call back for any client connections...
                mainSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
                OnStartEvent(new SocketEventArgs(-1,"Server is now listening ..."));

            }
            catch (SocketException se)
            {
                log.Write(se);
            }

        }

        /// <summary>
        /// This method stops all kind of socket communication on the server side.
        /// </summary>
         [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        public void StopListening()
        {
            try
            {
                // Check if the mainSocket is Null
                if (mainSocket != null )
                {
                    // Closing the socket makes the pending accept end with
                    // ObjectDisposedException, which OnClientConnect logs. No StopEvent is raised
                    // here.
                    mainSocket.Close();                    
                }
                Socket workerSocket = null;
                // Now, if we have any connections close them all...
                for (int i = 0; i < workerSocketList.Count; i++)
                {
                    workerSocket = (Socket)workerSocketList[i];

                    if (workerSocket != null)
                    {
                        workerSocket.Close();
                        workerSocket = null;
                    }
                }
            }
            catch (SocketException se)
            {
                log.Write(se);
            }

        }

        /// <summary>
        /// Returns the number of clients that have connected so far.
        /// </summary>
        /// <returns></returns>
        [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        public int CountOfConnetcedClients()
        {
            // This includes clients that have disconnected, whose entries are null.
            return workerSocketList.Count;
        }

        // Fire the receive event to an attached event handler
        protected virtual void OnReceiveDataEvent(SocketEventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler<SocketEventArgs> temp = ReceiveEvent;
            if (temp != null)
                temp(this, e);
        }

        // Fire the send event to an attached event handler
        protected virtual void OnSendDataEvent(SocketEventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler<SocketEventArgs> temp = SendEvent;
            if (temp != null)
                temp(this, e);
        }

        // Fire the start event to an attached event handler
        protected virtual void OnStartEvent(SocketEventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler<SocketEventArgs> temp = StartEvent;
            if (temp != null)
                temp(this, e);
        }

        // Fire the stop event to an attached event handler
        protected virtual void OnStopEvent(SocketEventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler<SocketEventArgs> temp = StopEvent;
            if (temp != null)
                temp(this, e);
        }

        /// <summary>
        /// Receive event which can be used by GUI components to use the incoming text in an event handler
        /// </summary>
        public event EventHandler<SocketEventArgs> ReceiveEvent;
        public event EventHandler<SocketEventArgs> StartEvent;
        public event EventHandler<SocketEventArgs> StopEvent;
        public event EventHandler<SocketEventArgs> SendEvent;


        /// <summary>
        /// This method sends a text msg to all connected clients.
        /// </summary>
        /// <param name="msg">string - a message</param>
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        public void SendMsgToAllClients(string msg)
        {
            byte[] byData = System.Text.Encoding.UTF8.GetBytes(msg);
            // The number counts every list slot, including null ones, so it matches the client
            // number given at accept.
            int clientNumber = 1;
            foreach(Socket  job in  workerSocketList.ToArray())
            {
                if(job !=null && job.Connected)
                {
                    // A send failure throws out of this method and stops the loop, so the
                    // remaining clients get nothing.
                    job.Send(byData);
                    OnSendDataEvent(new SocketEventArgs(clientNumber,msg ));
                }
                clientNumber++;
            }
        }

        /// <summary>
        /// This method sends a text msg to a specific client.
        /// </summary>
        /// <param name="msg">string - a message</param>
        /// <param name="clientNumber">int - a number to identify the client</param>
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        public void SendMsgToClient(string msg,int clientNumber)
        {
            byte[] byData = System.Text.Encoding.UTF8.GetBytes(msg);
            // clientNumber is 1-based. Zero or a number past the count throws
            // ArgumentOutOfRangeException.
            Socket job = (Socket)workerSocketList[clientNumber-1 ];
            // A disconnected client's slot is null and is skipped without any event.
            if( job !=null)
            {
                job.Send(byData);
                OnSendDataEvent (new SocketEventArgs(clientNumber,msg));
            }

        }

        /// <summary>
        /// This method sends a complete xml file to a specific client.
        /// </summary>
        /// <param name="xmlFileName">string - a file name to identify a sending xml file</param>
        /// <param name="clientNumber">int - a number to identify the client</param>
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        public void SendXMLToClient(string xmlFileName,int clientNumber)
        {

            Byte[] data;
            using (Stream stream = File.OpenRead(xmlFileName))
            {
                data = new Byte[stream.Length];
                // This assumes a single Read fills the whole buffer. The cast limits files to
                // int.MaxValue bytes.
                stream.Read(data, 0, (int)stream.Length);
            }

            Socket job = (Socket)workerSocketList[clientNumber-1 ];
            if (job != null)
            {
                job.Send(data);
                OnSendDataEvent (new SocketEventArgs(clientNumber,xmlFileName));
            }

        }


        /// <summary>
        /// Callback Function to set up a listener for incoming socket messages.
        /// </summary>
        /// <param name="soc">Socket - the server socket object</param>
        /// <param name="clientNumber">int - a number to identify the client</param>
        [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        private void WaitForData(System.Net.Sockets.Socket soc, int clientNumber)
        {

            try
            {
                if (pfnWorkerCallBack == null)
                {
                    pfnWorkerCallBack = new AsyncCallback(OnDataReceived);
                }
                // Each packet carries its socket and client number, so one shared callback can
                // serve every client.
                SocketPacketServer theSocPkt = new SocketPacketServer(soc, clientNumber);
                soc.BeginReceive(theSocPkt.dataBuffer, 0,
                    theSocPkt.dataBuffer.Length,
                    SocketFlags.None, pfnWorkerCallBack, theSocPkt);
            }
            catch ( SocketException se)
            {
                log.Write(se);
            }

        }


        /// <summary>
        /// This method returns a list of string that lists all available ip address on the current machine.
        /// </summary>
        /// <returns>string[] - a list of all available ip address of the machine.</returns>
        [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        public string[] GetIPList()
        {
            IPAddress[] addr = Dns.GetHostAddresses(Dns.GetHostName());
            string[] sTmp = new string[addr.Length];
            for (int i = 0; (i < addr.Length); i++)
            {
                sTmp[i] = addr[i].ToString();
            }
            return sTmp;
        }


        /// <summary>
        /// This method returns the first ip address of the list of all available ip addresses.
        /// </summary>
        /// <returns>string - one ip address</returns>
        [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        public string GetIP()
        {
            string strHostName = Dns.GetHostName();
            IPHostEntry ipHostInfo = Dns.GetHostEntry(strHostName);
            string ipFound =string.Empty ;
            foreach(IPAddress ipheal in ipHostInfo.AddressList)
            {
                ipFound = ipheal.ToString();
                return ipFound;
            }

            return ipFound;

        }

        /// <summary>
        /// This method serializes a complete for a specified object and send it to all clients.
        /// </summary>
        /// <param name="pObject">object - this object is the type of object that will be send to all clients as xml.</param>
         [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        public void SendXMLObjectToAllClients(object pObject)
        {
            try
            {
                for (int i = 0; i < workerSocketList.Count; i++)
                {
                    // The object is serialized again for every client. Null slots are skipped
                    // inside SendMsgToClient.
                    SendMsgToClient(XMLHelper.GetXMLObjectForServer(pObject), i + 1);
                }
            }
            catch (Exception ex)
            {
                log.Write(ex);
            }
        }

        /// <summary>
        /// This method serializes a complete for a specified object and send it to a specific client.
        /// </summary>
        /// <param name="pObject">object - this object is the type of object that will be send to the client as xml.</param>
        /// <param name="clientNumber">int - a number to identify the client</param>
        [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        public void SendXMLObjectToClient(object pObject,int clientNumber)
        {
            try
            {
                SendMsgToClient(XMLHelper.GetXMLObjectForServer(pObject), clientNumber);
            }
            catch (Exception ex)
            {
                log.Write(ex);
            }
        }


        /// <summary>
        /// Callback Function to setup up handshaking for new clients
        /// </summary>
        /// <param name="asyn">IAsyncResult</param>
         [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        private void OnClientConnect(IAsyncResult asyn)
        {
            try
            {
                // Here we complete/end the BeginAccept() asynchronous call
                // by calling EndAccept() - which returns the reference to
                // a new Socket object
                Socket workerSocket = mainSocket.EndAccept(asyn);

                // Now increment the client count
                Interlocked.Increment(ref clientCount);

                // Add the workerSocket reference to our ArrayList
                workerSocketList.Add(workerSocket);
                // Send a welcome message to client
                string msg = "Welcome client : " + clientCount + "\n";
                SendMsgToClient(msg, clientCount);

                // Since the main Socket is now free, it can go back and wait for
                // other clients who are attempting to connect
                WaitForData(workerSocket, clientCount);
                // A socket error before this line, such as a client that resets at once, posts
                // the accept in the catch below, so the server goes on taking clients.
                mainSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (ObjectDisposedException )
            {
                log.Write("VelneFen.Server","OnClientConnection","Socket has been closed");
            }
            catch (SocketException se)
            {
                log.Write(se);
                mainSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }

        }



        /// <summary>
        /// Callback function for incoming data from attached clients.
        /// </summary>
        /// <param name="asyn">IAsyncResult</param>
        [IsTested]
         [Author("Sample Author", Version = 1,Date="07.07.2009")]
        private void OnDataReceived(IAsyncResult asyn)
        {
            SocketPacketServer theSockId =(SocketPacketServer)asyn.AsyncState;
            try
            {
                // A result of 0 means the client closed the connection gracefully: its slot is
                // released as on a reset, and no further receive is posted.
                int iRx = theSockId.currentSocket.EndReceive(asyn);
                if (iRx == 0)
                {
                    OnReceiveDataEvent (new SocketEventArgs(theSockId.clientNumber,"Client disconnected"));
                    workerSocketList[ theSockId.clientNumber - 1 ]= null;
                    return;
                }
                char[] chars = new char[iRx +  1];
                // A new decoder is made for each read, so a multibyte character split across two
                // reads decodes wrongly.
                System.Text.Decoder d = System.Text.Encoding.UTF8.GetDecoder();
                int charLen = d.GetChars(theSockId.dataBuffer, 0, iRx, chars, 0);
                
                string msgFromClient = new string(chars, 0, charLen);

                OnReceiveDataEvent (new SocketEventArgs(theSockId.clientNumber,msgFromClient));

                
                // Continue the waiting for data on the Socket
                WaitForData(theSockId.currentSocket, theSockId.clientNumber);
            }
            catch (ObjectDisposedException )
            {
                // Any closed socket ends here, including a single client's, even though the
                // message talks about all clients.
                OnStopEvent(new SocketEventArgs(-1,"Socket has been closed. All clients released."));
            }
            catch (SocketException se)
            {
                // 10054 is WSAECONNRESET. Only this code releases the slot, and other errors are
                // just logged.
                if (se.ErrorCode == 10054) // Error code for Connection reset by peer
                {
                    // Client disconnected
                    string msg =  "Client disconnected";
                    OnReceiveDataEvent (new SocketEventArgs(theSockId.clientNumber,msg));

                    // The slot is set to null, not removed, so other clients keep their numbers.
                    workerSocketList[ theSockId.clientNumber - 1 ]= null;

                }
                else
                {
                    log.Write(se);
                }
            }


        }

        /// <summary>
        /// Passive attribute for the local server port number
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        public int PortNumber
        {
            get
            {
                return portNumber;
            }
            set
            {
                portNumber =value;
            }

        }

        /// <summary>
        /// Passive attribute for the local server ip address
        /// </summary>
         [Author("Sample Author", Version = 1,Date="07.07.2009")]
         [IsTested]
         public string IPaddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }

            }

    }
}
