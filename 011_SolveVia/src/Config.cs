/*
 * Holds the server and client endpoint settings (name, IP address, port) in memory and copies them
 * to and from an XML file through XMLConfigSetting, addressing each value by the path SolveVia /
 * Server-or-Client / key. The Save and Load pair without an argument use the fixed file name in
 * socketConfigFileName and handle only IP addresses and ports; the pair taking a file name also
 * covers the two names. Until a Load succeeds, the properties keep their defaults: null strings
 * and zero ports.
 */
using System;
using System.IO;
using SolveVia.Common;

namespace SolveVia
{
	/// <summary>
	/// This is the container/interface for the service configuration.
	/// </summary>
	public class Config
	{
        /// <summary>
        /// Backing fields for the public properties, set only through those properties or by the
        /// Load methods.
        /// </summary>
        string serverIPAddress;
        int serverPortNumber;

        string serverName;

        string clientIPAddress;
        int clientPortNumber;

        string clientName;

        /// <summary>
        /// Relative name, so File.Exists in Load resolves it against the process's current
        /// directory, not the executable's folder.
        /// </summary>
        string socketConfigFileName = "SolveViaConfiguration.xml";

        /// <summary>
        /// Save actual configuration to the default configuration file.
        /// </summary>
        public void Save()
        {
            // Only IP addresses and ports are written here; ServerName and ClientName are stored
            // only by Save(string).
            XMLConfigSetting theXMLConfigSetting = new XMLConfigSetting(this.socketConfigFileName, true);

            theXMLConfigSetting.Settings["SolveVia"]["Server"]["IPAddress"].Value = this.ServerIPAddress;
            // Ports are written through intValue, while both Load methods read them back as text
            // through Value and Convert.ToInt32.
            theXMLConfigSetting.Settings["SolveVia"]["Server"]["PortNumber"].intValue = this.ServerPortNumber;

            theXMLConfigSetting.Settings["SolveVia"]["Client"]["IPAddress"].Value = this.ClientIPAddress;
            theXMLConfigSetting.Settings["SolveVia"]["Client"]["PortNumber"].intValue = this.ClientPortNumber;

            // Uses the same fixed name that Load() checks, so Save() followed by Load() brings
            // back the four IP and port values.
            theXMLConfigSetting.SaveXMLToFile(this.socketConfigFileName);
        }

        /// <summary>
        /// Save actual configuration to the given file.
        /// </summary>
        /// <param name="fileName">the name of the configuration file</param>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "04.07.2011")]
        public void Save(string fileName)
        {
            // Same layout as Save() plus the two Name entries, so a file written here can be read
            // by either Load method; Load() skips the names.
            XMLConfigSetting theXMLConfigSetting = new XMLConfigSetting(fileName, true);

            theXMLConfigSetting.Settings["SolveVia"]["Server"]["Name"].Value = this.ServerName;
            theXMLConfigSetting.Settings["SolveVia"]["Server"]["IPAddress"].Value = this.ServerIPAddress;
            theXMLConfigSetting.Settings["SolveVia"]["Server"]["PortNumber"].intValue = this.ServerPortNumber;

            theXMLConfigSetting.Settings["SolveVia"]["Client"]["Name"].Value = this.ClientName;
            theXMLConfigSetting.Settings["SolveVia"]["Client"]["IPAddress"].Value = this.ClientIPAddress;
            theXMLConfigSetting.Settings["SolveVia"]["Client"]["PortNumber"].intValue = this.ClientPortNumber;

            theXMLConfigSetting.SaveXMLToFile(fileName);
        }

        /// <summary>
        /// Load saved configuration as actual configuration
        /// </summary>
        /// <returns>false if the configuration file does not exist</returns>
        public bool Load()
        {
            // A missing file returns false before anything is assigned, so the current property
            // values stay as they were.
            if (File.Exists(this.socketConfigFileName) == false)
            {
                return false;
            }
            else
            {
                XMLConfigSetting theXMLConfigSetting = new XMLConfigSetting(this.socketConfigFileName, true);
                theXMLConfigSetting.LoadXmlFromFile(this.socketConfigFileName);

                this.ServerIPAddress = theXMLConfigSetting.Settings["SolveVia"]["Server"]["IPAddress"].Value;
                // Convert.ToInt32 turns null into 0 and throws FormatException or
                // OverflowException for text that is not a 32-bit integer; as assignments run in
                // order, a bad server port leaves the new ServerIPAddress set and both client
                // values unchanged.
                this.ServerPortNumber = System.Convert.ToInt32(theXMLConfigSetting.Settings["SolveVia"]["Server"]["PortNumber"].Value);

                this.ClientIPAddress = theXMLConfigSetting.Settings["SolveVia"]["Client"]["IPAddress"].Value;
                this.ClientPortNumber = System.Convert.ToInt32(theXMLConfigSetting.Settings["SolveVia"]["Client"]["PortNumber"].Value);
            }

            return true;
        }

        /// <summary>
        /// Load saved configuration as actual configuration
        /// </summary>
        /// <returns>false if the configuration file does not exist</returns>
        [Author("Alex Miller", Version = 1, Date = "04.07.2011")]
        [IsTested()]
        public bool Load(string fileName)
        {
            // File.Exists also returns false for a null, empty or invalid path, so such a fileName
            // gives false rather than an exception.
            if (File.Exists(fileName) == false)
            {
                return false;
            }
            else
            {
                XMLConfigSetting theXMLConfigSetting = new XMLConfigSetting(fileName, true);
                theXMLConfigSetting.LoadXmlFromFile(fileName);

                // If a port string fails to convert, the values assigned above it are already
                // replaced and those below keep their old contents; for example a bad server port
                // leaves ServerName and ServerIPAddress new and all three client values old.
                this.ServerName = theXMLConfigSetting.Settings["SolveVia"]["Server"]["Name"].Value;
                this.ServerIPAddress = theXMLConfigSetting.Settings["SolveVia"]["Server"]["IPAddress"].Value;
                this.ServerPortNumber = System.Convert.ToInt32(theXMLConfigSetting.Settings["SolveVia"]["Server"]["PortNumber"].Value);

                this.ClientName = theXMLConfigSetting.Settings["SolveVia"]["Client"]["Name"].Value;
                this.ClientIPAddress = theXMLConfigSetting.Settings["SolveVia"]["Client"]["IPAddress"].Value;
                this.ClientPortNumber = System.Convert.ToInt32(theXMLConfigSetting.Settings["SolveVia"]["Client"]["PortNumber"].Value);
            }

            return true;
        }

        #region interface

        /// <summary>
        /// Port number of local server.
        /// </summary>
        public int ServerPortNumber
        {
            get
            {
                return serverPortNumber;
            }
            set
            {
                // No range check: any int, including 0 or a negative number, is kept and later
                // written as is.
                serverPortNumber = value;
            }
        }

        /// <summary>
        /// Port number of local client.
        /// </summary>
        public int ClientPortNumber
        {
            get
            {
                return clientPortNumber;
            }
            set
            {
                clientPortNumber = value;
            }
        }

        /// <summary>
        /// IP address of local server.
        /// </summary>
        public string ServerIPAddress
        {
            get
            {
                return serverIPAddress;
            }
            set
            {
                // Stored as given without parsing, so the text is not checked to be an IP address
                // before it is saved.
                serverIPAddress = value;
            }
        }

        /// <summary>
        /// IP address of local client.
        /// </summary>
        public string ClientIPAddress
        {
            get
            {
                return clientIPAddress;
            }
            set
            {
                clientIPAddress = value;
            }
        }

        /// <summary>
        /// Server name of local server.
        /// </summary>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "04.07.2011")]
        public string ServerName
        {
            get
            {
                // Read and written only by Load(string) and Save(string).
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }

        /// <summary>
        /// Client name of local client.
        /// </summary>
        [Author("Alex Miller", Version = 1, Date = "04.07.2011")]
        [IsTested()]
        public string ClientName
        {
            get
            {
                return clientName;
            }
            set
            {
                clientName = value;
            }
        }
        #endregion


    }
}
