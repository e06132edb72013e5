/*
 * Carries one received SCA400 command to event handlers: the raw command text, its parsed axis
 * parameters and a string dictionary, all fixed at construction and exposed read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using SolveVia.CommandParser;

namespace SolveVia.CommandParser
{
    /// <summary>
    /// Event args for incoming SCA400 command
    /// </summary>
    public class ReceiveCommandEventArgs : System.EventArgs
    {
        private readonly string receivedCommand;
        private readonly CommandParameter[] commandParameter;
        private readonly System.Collections.Specialized.StringDictionary dictionary;

        /// <summary>
        /// No argument is checked, so a null for any of them is stored and handed back by its
        /// property.
        /// </summary>
        public ReceiveCommandEventArgs(
            string receivedCommand,
            CommandParameter[] commandParameter,
            StringDictionary dictionary)
        {
            this.receivedCommand = receivedCommand;
            // Only the array reference is kept, so changing its elements afterwards changes what
            // every handler sees.
            this.commandParameter = commandParameter;
            this.dictionary = dictionary;
        }

        public virtual string ReceivedCommand
        {
            get { return receivedCommand; }
        }

        public virtual CommandParameter[] CommandParameter
        {
            get { return commandParameter; }
        }

        public virtual System.Collections.Specialized.StringDictionary Dictionary
        {
            get { return dictionary; }
        }
    }
}
