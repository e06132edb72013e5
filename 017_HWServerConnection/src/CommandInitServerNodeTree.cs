using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Command object is used for initializing the client with the server in the beginning
    /// </summary>
    public class CommandInitServerNodeTree : CommandHWServer
    {
        /// <summary>
        /// Constructor for this command
        /// </summary>
        public CommandInitServerNodeTree() : base("InitServerNodeTree")
        {
            // Marks this as an init command; all of the startup and UI-sync commands in this file
            // set this flag.
            m_bInit = true;
        }

        /// <summary>
        /// Command object is used for initializing the client with the server in the beginning
        /// </summary>
        protected override bool DoCommand()
        {
            // Asks the server for its node tree so the client state can be built from it.
            Send();
            return true;
        }
    }

    /// <summary>
    /// Command send to indicate full current view is in sync
    /// </summary>
    public class CommandCompleteUIUpdate : CommandHWServer
    {
        /// <summary>
        /// Constructor for this command
        /// </summary>
        public CommandCompleteUIUpdate()
            : base("CompleteUIUpdate")
        {
            // Flagged as an init command like the others.
            m_bInit = true;
        }

        /// <summary>
        /// Command object is used for initializing the client with the server in the beginning
        /// </summary>
        protected override bool DoCommand()
        {
            // Unlike its siblings this one never calls Send, so running it sends nothing to the
            // server.
            return true;
        }
    }

    /// <summary>
    /// Command object is used for initializing the client with the server in the beginning
    /// </summary>
    public class CommandForceUIUpdate : CommandHWServer
    {
        /// <summary>
        /// Constructor for this command
        /// </summary>
        public CommandForceUIUpdate()
            : base("ForceUIUpdate")
        {
            // Flagged as an init command.
            m_bInit = true;
        }

        /// <summary>
        /// Command object is used for initializing the client with the server in the beginning
        /// </summary>
        protected override bool DoCommand()
        {
            // Sent with no parameters; only the command name reaches the server.
            Send();
            return true;
        }
    }

    /// <summary>
    /// Command object is used for initializing the client with the server in the beginning
    /// </summary>
    public class CommandResetForUIInit : CommandHWServer
    {
        /// <summary>
        /// Constructor for this command
        /// </summary>
        public CommandResetForUIInit()
            : base("ResetForUIInit")
        {
            // Flagged as an init command.
            m_bInit = true;
        }

        /// <summary>
        /// Command object is used for initializing the client with the server in the beginning
        /// </summary>
        protected override bool DoCommand()
        {
            // Sent with no parameters, only the command name.
            Send();
            return true;
        }
    }

    /// <summary>
    /// Command object is used for resetting the user environment in the server
    /// </summary>
    public class CommandResetUserEnvironment : CommandHWServer
    {
        /// <summary>
        /// Constructor for this command
        /// </summary>
        public CommandResetUserEnvironment()
            : base("ResetUserEnvironment")
        {
            // Flagged as an init command even though it resets the user environment rather than
            // starting up.
            m_bInit = true;
        }

        /// <summary>
        /// Command object is used for initializing the client with the server in the beginning
        /// </summary>
        protected override bool DoCommand()
        {
            // Sent with no parameters, only the command name.
            Send();
            return true;
        }
    }
}
