using System;

namespace SolveVia
{
    /// <summary>
    /// Contains SocketEventArgs data. Details: access an attribut with e.g. tcpSimpleServer.ClientNumber and/or tcpSimpleServer.Message!
    /// </summary>
    public class SocketEventArgs : System.EventArgs
    {
        private int clientNumber;
        private string message;

        /// <summary>
        /// c is the client number and s the message text; both can be changed later through the
        /// setters.
        /// </summary>
        public SocketEventArgs(int c, string s)
        {
            this.clientNumber = c;
            this.message = s;
        }

        /// <summary>
        /// Transport message from server to client or vice versa.
        /// </summary>
        public string Message
        {
            // Settable, so a handler can replace the message seen by later handlers of the same
            // event args.
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Identification number of this client.
        /// </summary>
        public int ClientNumber
        {
            get { return clientNumber; }
            set { clientNumber = value; }
        }
    } 
}
