using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Diagnostics;
using System.Management;

namespace ObraDex.HWInterface
{
	/// <summary>
	/// Events and connection-delegates for the TCP connection object
	/// </summary>
	public class netif
	{
		#region classes

        public class cReceiveCallbackArgs : EventArgs
        {
            /// <summary>
            /// This is the default receive buffer. Len must never exceed Data.Length, because
            /// BeginReceiveFrom reads up to Len bytes into Data.
            /// </summary>
            public byte[] Data = new Byte[16384];
            public int Len = 16384;
            public string Message;
            public ManualResetEvent reset_event;
        }

        private class cReceiveCallback
        {
            public Socket thisSocket;
            public EventHandler eventMessageReceived;
            public cReceiveCallbackArgs rxCallBackArgs;
            public ManualResetEvent resevent; 
        }

        public class cReceiveSync
        {
            public int result;
            private byte[] m_buf;
            private int m_len;
            private EndPoint m_ep;
            private Socket m_so;
            private Thread receiveSyncThread;
            public ManualResetEvent receiveSyncDone = new System.Threading.ManualResetEvent(false);

            /// <summary>
            /// The endpoint is stored in m_ep and updated by ReceiveFrom, so the caller's variable
            /// only reflects the sender if it refers to the same object.
            /// </summary>
            public cReceiveSync(ref EndPoint ep, Socket so)
            {
                m_so = so;
                m_ep = ep;
            }

            void receiveSync_WorkingFunc()
            {
                int readed = 0;
                int received = 0;
                int available;

                result = 0;
                // Available is read only once, before any receive. If it already equals m_len, the
                // loop stops after the first successful datagram and reports m_len, whatever the
                // datagram's actual size.
                available = m_so.Available;
                // Empty receives are retried and a failed receive ends the loop; otherwise this
                // loop only exits once m_len bytes are counted. Each ReceiveFrom writes after the
                // bytes already read, so later datagrams are appended in m_buf.
                while (readed < m_len)
                {
                    try
                    {
                        received = m_so.ReceiveFrom(m_buf, readed, m_buf.Length - readed, SocketFlags.None, ref m_ep);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                        received = -1;
                        break;
                    }
                    if (received <= 0)
                    {
                        continue;
                    }
                    readed += received;
                    if (available == m_len)
                    {
                        readed = available;
                        break;
                    }
                }
                result = readed;
                receiveSyncDone.Set();
            }

            public void ReceiveSync(ref byte[] buf, int len)
            {
                this.m_len = len;
                this.m_buf = buf;
                receiveSyncThread = new Thread(new ThreadStart(receiveSync_WorkingFunc));
                receiveSyncThread.Name = "receiveSyncThread";
                receiveSyncThread.Start();
            }
        }
		#endregion

		#region enum
		public enum netifResults
		{
			ok				= 0,
			generalError	= -1,
			connected		= 1,
			not_connected	= -2
		}
		#endregion

		#region Properties 

		#region Sockets
		private Socket so;
        ManualResetEvent sendDone = new ManualResetEvent(false);
        ManualResetEvent receiveDone = new ManualResetEvent(false); 
		#endregion
		#region EndPoints
		private System.Net.EndPoint remEP;
		private System.Net.EndPoint locEP;
		private System.Net.EndPoint rxEP;
		
		#endregion

		#region Ports
		private int remPort;
		private int locPort;
		#endregion
		
		private string strLocalIP;
		#region Flags

		ProtocolType prot;

		#endregion
		#endregion

		#region Methods
		#region Constructor & Destructor

		public netif()
		{
		}

		#endregion

        public int Init(string localIP, int localPort, string remoteIP, int remotePort, ProtocolType proto)
        {
            try
            {
                // Closing the old socket first lets Init be called again to retarget the helper
                // without leaking the previous socket.
                if (so != null)
                {
                    so.Close();
                    so = null;
                }
                this.prot = proto;
                so = new Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                    System.Net.Sockets.SocketType.Dgram,
                    proto);
                // ReuseAddress has to be set before Bind, so a local port still held by an earlier
                // socket can be bound again.
                so.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                // The 900 ms SendTimeout applies only to blocking sends such as SendSync.
                so.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 900);

                this.strLocalIP = localIP;
                System.Net.IPEndPoint remoteIPEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(remoteIP), remotePort);
                System.Net.IPEndPoint localIPEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(localIP), localPort);
                
                remEP = remoteIPEndPoint;
                locEP = localIPEndPoint;
                this.remPort = remotePort;
                this.locPort = localPort;
                rxEP = (EndPoint)new IPEndPoint(IPAddress.Any, (int)this.remPort);
                // Binding fixes the local address and port, so replies must be addressed to
                // localIP:localPort.
                so.Bind((EndPoint)locEP);

                return 0;

            }

            catch (Exception ex)
            {
                ex.ToString();
                // Any failure, including an unparsable IP or a port in use, is reduced to -1 with
                // no detail.
                return -1;
            }
        }

        #region check local configuration
        /*
         * returns true if local ip_addr is found and NIC is connected
         * returns false otherwise */
        public bool checkLocalIP(string ip_addr)
        {
            ManagementClass nic = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection nicIter = nic.GetInstances();
            foreach (ManagementObject i in nicIter)
            {
                // The cast throws if IPEnabled is null. IPAddress is only read for enabled
                // adapters.
                if ((bool)i["IPEnabled"])
                {
                    String[] ipAddress = (String[])i["IPAddress"];
                    foreach (String j in ipAddress)
                    {
                        if (j != null)
                        {
                            if (j.Equals(ip_addr))
                            {
                                // found local ip, caputre mac address
                                String macAddress = (string)i["MacAddress"];
                                ManagementClass nicWin32 = new ManagementClass("Win32_NetworkAdapter");
                                ManagementObjectCollection nicWin32Iter = nicWin32.GetInstances();
                                foreach (ManagementObject k in nicWin32Iter)
                                {
                                    string win32MACAddress = (string)k["MACAddress"];
                                    if ((win32MACAddress != null) && (win32MACAddress.Equals(macAddress)))
                                    {
                                        string InstanceName = (string)k["Caption"];
                                        if (InstanceName != null)
                                        {
                                            // The Caption's first 11 characters are dropped so it
                                            // can match the MSNdis InstanceName. A Caption shorter
                                            // than 11 characters throws
                                            // ArgumentOutOfRangeException.
                                            InstanceName = InstanceName.Remove(0, 11);
                                        }
                                        ManagementClass colMon = new ManagementClass(@"root\WMI", "MSNdis_MediaConnectStatus", null);
                                        ManagementObjectCollection colMonIter = colMon.GetInstances();
                                        foreach (ManagementObject obj in colMonIter)
                                        {
                                            string name = (string)obj["InstanceName"];
                                            if ((InstanceName != null) && (name != null) && name.Equals(InstanceName))
                                            {
                                                bool Active = (bool)obj["Active"];
                                                UInt32 connect = (UInt32)obj["NdisMediaConnectStatus"];
                                                // Connected means Active with an
                                                // NdisMediaConnectStatus of 0. The first adapter
                                                // whose name matches decides the result, and no
                                                // later adapter is checked.
                                                if (Active && (connect == 0))
                                                {
                                                    return true;
                                                }
                                                else
                                                {
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // currently no network configuration found
            return false;
        }
        #endregion

        public netifResults Connect()
		{
			// Only UDP counts as connected. Every other protocol reports not_connected without
			// trying anything.
			if (prot == ProtocolType.Udp)
			{
				//UDP: no real connection to establish so regard it as connected
				return netifResults.connected;
			}
			return netifResults.not_connected;
		}

		#region GetLocalIPAddress
		/*
		 * returns all IP addresses local host
		 */
		public string[] GetLocalIPAddressList()
		{
			// The list has at least 8 entries, more if the host has more addresses, and unused
			// slots stay null.
			IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
			string[] ipAddresses = new string[Math.Max(8, addressList.Length)];
			int nCounter = 0;
			foreach (IPAddress ip in addressList)
			{
				ipAddresses[nCounter++] = ip.ToString();
			}
			return ipAddresses;
		}
		#endregion

		#region Data Transmitters

		/// <summary>
		/// Transmits String to the remote host
		/// </summary>
		/// <param name="str">String</param>
		/// <returns>Indicates a successful trabsmitt of the string</returns>
        public bool Send(string str)
        {
            bool success = false;
            // The text is sent as ASCII, so any character above 127 goes out as '?'.
            byte[] byteDateLine = Encoding.ASCII.GetBytes(str);
                
            sendDone.Reset();
            so.BeginSendTo(byteDateLine, 0, byteDateLine.Length, SocketFlags.None, remEP,
                           new AsyncCallback(this.SendCallback), so);
            // This returns false if SendCallback has not signalled within 250 ms. The send itself
            // may still complete later.
            success = sendDone.WaitOne(250, true);
            sendDone.Reset();
            return success;
        }
		/// <summary>
		/// Transmits a byte array to the remote host
		/// </summary>
		/// <param name="str">Byte-Array with size</param>
		/// <returns>Indicates a successful trabsmitt of the string</returns>
        public bool Send(byte[] byteData)
        {
            bool success = false;
            sendDone.Reset();
            so.BeginSendTo(byteData, 0, byteData.Length, SocketFlags.None, remEP,
                           new AsyncCallback(this.SendCallback), so);
            // This is the byte-array variant, which waits up to 500 ms instead of 250.
            success = sendDone.WaitOne(500, true);
            sendDone.Reset();
            return success;
        }
        /// <summary>
        /// Transmits a byte array to the remote host, blocks until transmission is done
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool SendSync(byte[] byteData)
        {
            // This blocks subject to the 900 ms SendTimeout set in Init. It returns true whenever
            // SendTo does not throw.
            so.SendTo(byteData, 0, byteData.Length, SocketFlags.None, remEP);
            return true;
        }
		#endregion

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket so = (Socket)ar.AsyncState;
                so.EndSendTo(ar);
                // sendDone is only set on success. A failing EndSendTo leaves Send waiting until
                // its timeout and returning false.
                sendDone.Set();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        #region Asynchronous Data Receiver
		/// <summary>
		/// Begins and handles the Data Receiving from the remote host
		/// </summary>
        public void Receive(cReceiveCallbackArgs rxArgs, System.EventHandler eventMessageReceived)
        {
            IAsyncResult ar = null;
            cReceiveCallback cb = new cReceiveCallback();

            cb.rxCallBackArgs = rxArgs;
            cb.eventMessageReceived = eventMessageReceived;
            cb.thisSocket = so;
            cb.resevent = new ManualResetEvent(false);
            try
            {
                ar = so.BeginReceiveFrom(cb.rxCallBackArgs.Data, 0, cb.rxCallBackArgs.Len, SocketFlags.None, ref remEP,
                               new AsyncCallback(this.OnDataReceived), cb);
            }
            catch (Exception ex)
            {
                // A Len of -1 is how the handler learns that no data arrived, with the reason in
                // Message.
                cb.rxCallBackArgs.Len = -1;
                rxArgs.Message = ex.Message;
                cb.eventMessageReceived(this, cb.rxCallBackArgs);
                return;
            }

            try
            {
                // This waits up to 600000 ms (10 minutes) for OnDataReceived to set resevent.
                // The handler then gets the same args object that the callback filled in.
                if (cb.resevent.WaitOne(600000, true))
                // wait until we get something back, or a timeout expires
                {
                    cb.eventMessageReceived(this, cb.rxCallBackArgs);
                }
                else // timeout without any result!
                {
                    rxArgs.Message = "RX TIMEOUT !";
                    rxArgs.Len = -1;
                    cb.eventMessageReceived(this, rxArgs);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                rxArgs.Message = "error !?@x$#...\n";
                rxArgs.Len = -1;
                cb.eventMessageReceived(this, cb.rxCallBackArgs);
            }

        }

        /// <summary>
        /// Receives data synchronously.
        /// </summary>
        /// <param name="buf">Buffer where the received data will be placed. It must not be empty.</param>
        /// <param name="len">Length of bytes to be received</param>
        /// <param name="msTimeOut">Milliseconds to wait for data</param>
        /// <returns>Number of bytes received</returns>
        public int ReceiveSync(ref byte[] buf, int len, int msTimeOut)
        {
            // A receive that gets no datagram within msTimeOut throws, which ends the worker; the
            // caller waits for that end, so no worker is left to take a later datagram into buf.
            so.ReceiveTimeout = msTimeOut;
            cReceiveSync rcvSync = new cReceiveSync(ref remEP, so);
            rcvSync.ReceiveSync(ref buf, len);
            rcvSync.receiveSyncDone.WaitOne();
            rcvSync.receiveSyncDone.Reset();
            return rcvSync.result;
        }

        /// <summary>
        /// Receives data synchronously without any timeout
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public int ReceiveSync(ref byte[] buf, int len)
        {
            // This overload still gives up after 60000 ms (one minute) without data.
            return ReceiveSync(ref buf, len, 60000);
        }
        /// <summary>
        /// Closes the opened Socket
        /// </summary>
        public void CloseSocket()
        {
            so.Close();
        }
		public void OnDataReceived(IAsyncResult asyn)
		{
			try
			{
                cReceiveCallback state = (cReceiveCallback)asyn.AsyncState;
				int intRxBytes = 0;
				
				// EndReceiveFrom overwrites remEP with the sender's endpoint, so later sends go to
				// whoever answered last.
				intRxBytes = state.thisSocket.EndReceiveFrom(asyn, ref remEP);

				if (intRxBytes > 0)
				{
                    // The reply is decoded as ASCII, so bytes above 127 become '?'.
                    state.rxCallBackArgs.Message = Encoding.ASCII.GetString(state.rxCallBackArgs.Data, 0, intRxBytes);
				}
				else
				{
                    state.rxCallBackArgs.Message = "EndReceiveFrom() error";
				}
                state.resevent.Set();
			}
			catch (ObjectDisposedException)
			{
				System.Diagnostics.Debugger.Log(0, "1", "\nOnDataReceived: Socket has been closed\n");
				((cReceiveCallback)asyn.AsyncState).resevent.Set();
			}
			catch (SocketException se)
			{
                netif.cReceiveCallback state = (cReceiveCallback)asyn.AsyncState;
                state.rxCallBackArgs.Message = se.Message + "\n";                
				System.Diagnostics.Debugger.Log(0, "1", "\n" + se.Message + "\n");
                state.resevent.Set();
			}
		}
		#endregion
		#endregion
	}
}
