using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using SolveVia.Common;

namespace SolveVia
{
    /// <summary>
    /// This class is used to communicate with an available socket server.
    /// The communication will use the Ipv4 network layer and the TCP/IP transport layer.
    /// </summary>
    [Author("Sample Author", Version = 1,Date="07.07.2009")]
    public class  Client
    {

    
        /// <summary>
        /// Holds the handle of the most recent BeginReceive. It is overwritten on every read, so
        /// only the latest pending receive is kept.
        /// </summary>
        private IAsyncResult result;
        /// <summary>
        /// Created once on the first WaitForData and reused for every later BeginReceive on this
        /// client.
        /// </summary>
        private AsyncCallback pfnCallBack ;
        private Socket _clientSocket  ;
        private string  _ipAddress = "127.0.0.1";
       
        private int _portNumber = 8895;
        private bool _isConnected;
        private string _lastError = string.Empty;
        private Log log = new Log("VelneFenClientLog.txt");


        /// <summary>
        /// The default constructor will use the local ip address and 8895 as the port number.
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public Client()
        {
            // Replaces the loopback default with the first IPv4 address the host name resolves to.
            // If the host has no IPv4 addresses, this becomes an empty string.
            _ipAddress = GetIP();
        }


        /// <summary>
        /// The contructor will accept a port number parameter and uses the local ip address for communication.
        /// </summary>
        /// <param name="portNo"></param>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public Client(int portNo)
        {
            _portNumber = portNo;
            _ipAddress = GetIP();
        }


        /// <summary>
        /// The contructor will accept an ip address and a port number parameter.
        /// </summary>
        /// <param name="ipNo"></param>
        /// <param name="portNo"></param>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public Client(string ipNo, int portNo)
        {

            _portNumber = portNo;
            _ipAddress = ipNo;
        }


       /// <summary>
        /// This method *tries* to establish a connection to the server socket.
        /// The connection parameter are taken from the local variables of the object.
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "04.07.2011")]
        public bool ConnectExt()
        {
            // This is the same sequence as Connect, but it reports success. It returns true unless
            // a SocketException is caught, even if the socket ended up not connected.
            bool retVal = false;
            try 
            {
                // Create a new TCP socket where the clients communicates to the server
                _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Resolve the IP address the user has typed in.
                IPAddress remoteIPAddress = IPAddress.Parse(IPaddress );
                // PortNumber is already an int, so this conversion only copies the value.
                int remotePortNo = Convert.ToInt32(PortNumber);
            
                // Create an endpoint and
                // connect to the remote server
                if (remoteIPAddress != null)
                {
                    IPEndPoint ipEndPoint = new IPEndPoint(remoteIPAddress, remotePortNo);
                    // This blocks until the connection succeeds or a SocketException is thrown. A
                    // bad address string throws FormatException from Parse instead, and that
                    // exception is not caught here.
                    _clientSocket.Connect(ipEndPoint);
                }

                // Note: this class has no support for user interface components,
                // therefore you need to set up a handler for the event to receive the semi"ui" events.
                OnStartEvent(new SocketEventArgs(-1,"Client is now waiting for data ..."));

                // Wait for data asynchronously
                if (_clientSocket.Connected)
                {
                    _isConnected = true;
                    // _isConnected has to be set before WaitForData, because WaitForData and
                    // OnDataReceived return immediately while it is false.
                    WaitForData();
                }
                retVal = true;
            }
            catch (SocketException se)
            {
                log.Write("VelneFen.Client", "Connect", "Connection failed, is the server running?");
                log.Write(se);

                LastError =se.Message;
                retVal = false;

            }
            return retVal;

        }

        /// <summary>
        /// This method *tries* to establish a connection to the server socket.
        /// The connection parameter are taken from the local variables of the object.
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public void Connect()
        {
            
            // This has the same steps as ConnectExt, but failure is only visible through LastError
            // and the log.
            try
            {
                // Create a new TCP socket where the clients communicates to the server
                _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Resolve the IP address the user has typed in.
                IPAddress remoteIPAddress = IPAddress.Parse(IPaddress);
                int remotePortNo = Convert.ToInt32(PortNumber);

                // Create an endpoint and
                // connect to the remote server
                if (remoteIPAddress != null)
                {
                    IPEndPoint ipEndPoint = new IPEndPoint(remoteIPAddress, remotePortNo);
                    _clientSocket.Connect(ipEndPoint);
                }

                // Note: this class has no support for user interface components,
                // therefore you need to set up a handler for the event to receive the semi"ui" events.
                OnStartEvent(new SocketEventArgs(-1, "Client is now waiting for data ..."));

                // Wait for data asynchronously
                if (_clientSocket.Connected)
                {
                    _isConnected = true;
                    WaitForData();
                }
            }
            catch (SocketException  se)
            {
                log.Write("VelneFen.Client", "Connect", "Connection failed, is the server running?");
                log.Write(se);

                LastError = se.Message;
            }

        }

        /// <summary>
        /// This method releases the socket connection
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public void Release()
        {
            // A client that was never connected, or was already released, raises no StopEvent.
            if (IsConnected == false)
                return;

            try
            {
                if (_clientSocket != null)
                {
                    // Closing the socket makes the pending receive callback end with
                    // ObjectDisposedException. Because _isConnected is cleared in the same step,
                    // that callback usually returns early through its IsConnected check.
                    _clientSocket.Close();
                    _clientSocket = null;
                    _isConnected = false;
                }
                OnStopEvent(new SocketEventArgs(-1, "Client disconnected"));
            }
            catch (SocketException se)
            {
                log.Write(se);
                LastError = se.Message;
            }
        }

        /// <summary>
        /// This method send text to the server socket.
        /// </summary>
        /// <param name="msg">string - the text to sent to the server</param>
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        public void Send(string msg)
        {
            // Messages sent while disconnected are dropped silently, and no SendEvent is raised.
            if (IsConnected == false)
                return;

            try
            {
                // Send the text to the server
                NetworkStream networkStream = new NetworkStream(_clientSocket);
                // The writer uses UTF-8 and WriteLine appends a newline, so each message ends in a
                // line terminator. The writer is not disposed, so the socket stays open after the
                // send.
                System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(networkStream);
                streamWriter.WriteLine(msg);
                streamWriter.Flush();

                OnSendDataEvent(new SocketEventArgs(-1, msg));
            }
            catch (SocketException se)
            {
                log.Write(se);
            }
            catch (IOException ioe)
            {
                log.Write(ioe);
            }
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
        /// Default SocketPacket delegate. This is executed indefinetely during socket communication.
        /// </summary>
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        [IsTested]
        private void WaitForData()
        {
            if (IsConnected == false)
                return;

            try
            {
                if (pfnCallBack == null)
                {
                    pfnCallBack = new AsyncCallback(OnDataReceived);
                }
                // A new packet and buffer are made for each receive. The callback gets its socket
                // and buffer through AsyncState.
                SocketPacketClient socketPacket = new SocketPacketClient();
                socketPacket.thisSocket = _clientSocket;
                result = _clientSocket.BeginReceive(socketPacket.dataBuffer, 0, socketPacket.dataBuffer.Length,
                          SocketFlags.None,  pfnCallBack, socketPacket);
            }
            catch (SocketException se)
            {
                log.Write(se);
            }

        }


        /// <summary>
        /// This method returns a list of string that lists all available ip address on the current machine.
        /// </summary>
        /// <returns>string[] - a list of all available ip address of the machine.</returns>
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        public string[] GetIPList()
        {
            // Lists every resolved address, which can include IPv6 addresses. This client only
            // creates IPv4 sockets.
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
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        public string GetIP()
        {
            string strHostName = Dns.GetHostName();
            IPHostEntry iphe = Dns.GetHostEntry(strHostName);
            string ipFound = string.Empty;
            // Only the first IPv4 address is used, because this client creates InterNetwork
            // sockets.
            foreach (IPAddress ipheal in iphe.AddressList)
            {
                if (ipheal.AddressFamily != AddressFamily.InterNetwork)
                    continue;
                ipFound = ipheal.ToString();
                return ipFound;
            }
            return ipFound;
        }

// XML ADDON


        /// <summary>
        /// This method serializes a data object to xml and sends the whole xml to the server socket.
        /// </summary>
        /// <param name="pObject">object - this method accepts a generic object type as its parameter.</param>
       [Author("Sample Author", Version = 1,Date="07.07.2009")]
       [IsTested]
        public void SendXMLObjectToServer(object pObject)
        {
            if (IsConnected == false)
                return;

            try
            {
                // Serialization failures are caught here and logged. They do not propagate to the
                // caller.
                Send(XMLHelper.GetXMLObjectForServer(pObject));
            }
            catch (Exception ex)
            {
                log.Write(ex);
            }
        }


        /// <summary>
        /// This method accepts a xml file name and sends its content to the server socket.
        /// </summary>
        /// <param name="xmlFileName">string - a file name containing a xml file.</param>
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
            [IsTested]
        public void SendXMLToServer(string xmlFileName)
        {
            if (IsConnected == false)
                return;

            Byte[] data;
            // The file is sent as raw bytes with no line terminator. SendEvent carries the file
            // name rather than the content.
            using (Stream stream = File.OpenRead(xmlFileName))
            {
                data = new Byte[stream.Length];
                // This assumes a single Read fills the whole buffer. The cast limits files to
                // int.MaxValue bytes.
                stream.Read(data, 0, (int)stream.Length);
            }
            _clientSocket.Send(data);

            OnSendDataEvent(new SocketEventArgs(-1,xmlFileName));
        }


        /// <summary>
        /// This method reads the incoming text stream and fires the receive event, where a event handler
        /// could handle the effect.
        /// </summary>
        /// <param name="asyn">IAsyncResult</param>
        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        [IsTested]
        private void OnDataReceived(IAsyncResult asyn)
        {
            // After Release, a callback that arrives late is ignored here and raises no StopEvent.
            if (IsConnected == false)
                return;

            try
            {
                SocketPacketClient theSockId = (SocketPacketClient)asyn.AsyncState;
                // A result of 0 means the server closed the connection, so the client is released.
                int iRx = theSockId.thisSocket.EndReceive(asyn);
                if (iRx == 0)
                {
                    Release();
                    return;
                }
                // The extra slot is headroom. Only charLen characters are turned into the string.
                char[] chars = new char[iRx + 1];

                // A new decoder is made for each read, so a multibyte character split across two
                // reads decodes wrongly. One read may also hold part of a message or several
                // messages.
                System.Text.Decoder d = System.Text.Encoding.UTF8.GetDecoder();
                int charLen = d.GetChars(theSockId.dataBuffer, 0, iRx, chars, 0);
                string msgFromServer = new string(chars, 0, charLen);

                OnReceiveDataEvent(new SocketEventArgs(-1,msgFromServer));

                // Wait for another message from the server
                WaitForData();
            }
            catch (ObjectDisposedException )
            {
                OnStopEvent(new SocketEventArgs(-1,"Socket has been closed."));
            }
            catch (SocketException se)
            {
                log.Write(se);
                LastError = se.Message;
                Release();
            }


        }

        /// <summary>
        /// Passive attribute for the local port number
        /// </summary>
         [Author("Sample Author", Version = 1,Date="07.07.2009")]
           [IsTested]
        public int PortNumber
        {
            get
            {
                return _portNumber;
            }
            set
            {
                _portNumber=value;
            }

            }

        /// <summary>
        /// Passive attribute for the local ip address
        /// </summary>
          [Author("Sample Author", Version = 1,Date="07.07.2009")]
               [IsTested]
        public string IPaddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }

            }
          /// <summary>
          /// Passive attribute for the LastError that occured.
          /// </summary>
          [Author("Sample Author", Version = 1, Date = "04.07.2011")]
            [IsTested]
          public string LastError
          {
              get
              {
                  return _lastError;
              }
              set
              {
                  _lastError = value;
              }
          }
        /// <summary>
        /// Passive attribute to determine the connection status
        /// </summary>
           [IsTested]
          [Author("Sample Author", Version = 1,Date="07.07.2009")]
        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
        }
    }
}
