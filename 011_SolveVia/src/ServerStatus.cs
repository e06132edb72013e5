using System.Xml.Serialization;

namespace SolveVia
{
    /// <summary>
    /// Container object for a TCP/IP server
    /// </summary>
    [XmlRoot(ElementName = "ServerStatus", IsNullable = false)]
    public class ServerStatus
    {
        bool willStopListening;
        int portNumber;
        string ipAdress;

        /// <summary>
        /// Standard CTOR.
        /// </summary>
        public ServerStatus()
        {
            // Defaults: listening stays on, port 8895, loopback address.
            this.willStopListening = false;
            this.portNumber = 8895;
            // The address keeps leading zeros in its text; a parser that reads octets with leading
            // zeros as octal would give a different address.
            this.ipAdress = "127.000.000.001";
        }

        /// <summary>
        /// Overloaded CTOR to set the atributes in a single step
        /// </summary>
        /// <param name="willStopListening">true -> stop listening</param>
        /// <param name="portNumber">use a free port number</param>
        /// <param name="ipAdress">ip adress of the server</param>
        public ServerStatus(bool willStopListening, int portNumber, string ipAdress)
        {
            // All three values are taken as given, with no range or format check.
            this.willStopListening=willStopListening;
            this.portNumber=portNumber;
            this.ipAdress=ipAdress;
        }

        /// <summary>
        /// True -> stop receiving new data
        /// </summary>
        public bool WillStopListening
        {
            get { return willStopListening; }
            // Public getter and setter, so XmlSerializer writes and reads this value.
            set { willStopListening = value; }
        }

        /// <summary>
        /// IP adress of server
        /// </summary>
        public string IPAdress
        {
            get { return ipAdress; }
            set { ipAdress = value; }
        }

        /// <summary>
        /// Port number of the server
        /// </summary>
        public int PortNumber
        {
            get { return portNumber; }
            set { portNumber = value; }

        }
    }
}
