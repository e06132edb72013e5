using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;

namespace SolveVia.CommandParser
{
    /// <summary>
    /// This object is used to parse a command line and to feed the received command into this object.
    /// This object is heavily used in the deriving objects that are used to switch the command line.
    /// </summary>
    public class CommandObject : CommandBase, ICommandLine, IReceiveCommandEvent
    {
        #region IReceiveCommandEvent

        /// <summary>
        /// The backing delegate for the ReceiveCommand event. The custom add and remove accessors
        /// combine handlers into it.
        /// </summary>
        private ReceiveCommandEventHandler receiveCommand;

        // Raises the ReceiveCommand event with the parsed command.
        public void OnReceiveCommand(string receivedCommand, CommandParameter[] commandParameter,StringDictionary dictionary)
        {
            //Raise the event by using the () operator.
            if (receiveCommand != null)
                receiveCommand (this, new ReceiveCommandEventArgs(receivedCommand, commandParameter, dictionary));
        }


        public event ReceiveCommandEventHandler ReceiveCommand
        {
            add
            {
                receiveCommand += value;
            }
            remove
            {
                receiveCommand -= value;
            }
        }

        #endregion
        #region Extension Point


        private string commandLine = string.Empty;
        private DictionaryEntry[] myArr;
        private CommandParameter[] cmdParam;
        private StringDictionary cmdLineStrings;
        private string cmd;
        #endregion ExtensionPoint


        /// <summary>
        /// Default constructor
        /// </summary>
        public CommandObject()
        { }


        /// <summary>
        /// This constructor accepts a command string and stores it without parsing.
        /// </summary>
        /// <param name="commandLine">string - a command string</param>
        public CommandObject(string commandLine)
        {
            // Parsing happens only through the CommandLine setter or a call to
            // TokenizeCommandLine. This constructor never raises ReceiveCommand.
            this.commandLine = commandLine;
        }


        /// <summary>
        /// This method parses the command line for each sub element.
        /// </summary>
        /// <param name="cmdLine">string - command line</param>
        public void TokenizeCommandLine(string cmdLine)
        {
            string s = string.Empty;
            // Duplicate names keep their first value. The parser throws on a repeated name that
            // has no ':'.
            CommandLineParser clp = new CommandLineParser(cmdLine);
            StringDictionary sd = clp.AllCommands;
            // StringDictionary stores keys in lower case, so "Command:x" is also found under
            // "command". If there is no such key, the command is an empty string.
            if (sd.ContainsKey("command"))
                s = sd["command"];

            int count = sd.Count;
 
            // Every pair becomes one parameter, including the command entry. For example,
            // "/command:go/id:5" gives two parameters.
            CommandParameter[] cmdP = new CommandParameter[count];
            for (int i = 0; i < count; i++ )
            {
                cmdP[i]=new CommandParameter();
            }

            DictionaryEntry[] myArr = new DictionaryEntry[count];
            // The entry order follows the hashtable, not the order in the command line.
            sd.CopyTo(myArr, 0);

            for (int i=0;i<count;i++)
            {
                cmdP[i].Name = myArr[i].Key.ToString();
                cmdP[i].Value = myArr[i].Value.ToString();
                
            }

            // Assign the resulting strings and tokens
            DictionaryEntry = myArr;
            CmdParameter = cmdP;
            Dictionary = sd;
            // This sets CommandObject.Command, which hides CommandBase.Command, so the base
            // property is left unchanged.
            Command = s;

            // Call the event in case someone is listening
            OnReceiveCommand(s, cmdP,sd);
        }


        /// <summary>
        /// Passive attribute for the dictionary entry array
        /// </summary>
        public DictionaryEntry[] DictionaryEntry
        {
            get
            {
                return myArr;
            }
            set
            {
                myArr = value;
            }
        }



        /// <summary>
        /// Passive attribute for the command parameter array
        /// </summary>
        public CommandParameter[] CmdParameter
        {
            get
            {
                return cmdParam;
            }
            set
            {
                cmdParam = value;
            }
        }


        /// <summary>
        /// String dictionary which contains all name value pairs of the command line.
        /// </summary>
        public StringDictionary Dictionary
        {
            get
            {
                return cmdLineStrings;
            }
            set
            {
                cmdLineStrings = value;
            }
        }

        /// <summary>
        /// Passive attribute for the command part of the command line.
        /// </summary>
        public string Command
        {
            get
            {
                return cmd;
            }
            set
            {
                cmd = value;
            }
        }

        /// <summary>
        /// Passive attribute for the command line.
        /// </summary>
        public string CommandLine
        {
            get
            {
                return commandLine;
            }
            set
            {
                commandLine = value;
                // Each assignment parses the line again and raises ReceiveCommand again. A null
                // value makes Split throw.
                TokenizeCommandLine(commandLine);
            }
        }


    }
}
