using System;
using SolveVia.Common;

namespace SolveVia.CommandParser
{
    /// <summary>
    /// Holds the sender, receiver and command parts of a command line. Sender and receiver start as
    /// placeholder names until they are set.
    /// </summary>
    public class CommandBase 
    {

        #region Extension Point
        private string _receiver;
        private string _command;
        private string _sender;

        #endregion ExtensionPoint


        /// <summary>
        /// Default constructor
        /// </summary>
        public CommandBase()
        {
            _sender = "sender"; 
            _receiver = "receiver";
        }
                /// <summary>
        /// Passive attribute for the main separator in the command line
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public string Sep1 { get { return "/"; } }

        /// <summary>
        /// Passive attribute for the sub separator in the command line
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public string Sep2 { get { return ":"; } }

        /// <summary>
        /// Passive attribute for the receiver part of the command line
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public string Receiver
        {
            get
            {
                return _receiver;
            }
            set
            {
                _receiver = value;
            }
        }

        /// <summary>
        /// Passive attribute for the command part of the command line
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public string Command
        {
            get
            {
                return _command;
            }
            set
            {
                _command = value;
            }
        }

        /// <summary>
        /// Passive attribute for the sender part of the command line
        /// </summary>
        [IsTested]
        [Author("Sample Author", Version = 1, Date = "07.07.2009")]
        public string Sender
        {
            get
            {
                return _sender;
            }
            set
            {
                _sender = value;
            }
        }
    }
}
