using System.Net.Sockets;

namespace SolveVia
{
    /// <summary>
    /// Is used by the server to identify clients attached to the server (serverside)
    /// </summary>
    public class SocketPacketServer
    {
        public System.Net.Sockets.Socket currentSocket;
        public int clientNumber;
        /// <summary>
        /// Each server-side client gets its own 256 KiB receive buffer, so clients never share
        /// buffer data.
        /// </summary>
        public byte[] dataBuffer = new byte[262144];

        /// <summary>
        /// The client number is stored as given; no uniqueness check is made here.
        /// </summary>
        public SocketPacketServer(System.Net.Sockets.Socket socket, int clientNumber)
        {
            this.currentSocket = socket;
            this.clientNumber = clientNumber;
        }
    } 
}
