using System;
using System.Collections.Specialized;
using SolveVia.Common;

namespace SolveVia.CommandParser
{
    /// <summary>
    /// This object splits a commmand line into its name value pairs.
    /// </summary>
    public class CommandLineParser
    {
        #region Private Member
            private StringDictionary commands;
        #endregion



        /// <summary>
        /// This constructor splits a command line into its command name value pairs.
        /// </summary>
        /// <param name="sCommandLine">string - the command line</param>
        [IsTested]        [Author("Sample Author", Version = 1,Date="07.07.2009")]
        public CommandLineParser(string sCommandLine)
        {
            commands = new StringDictionary();
            string[] args;
            string sCommand, sCommandValue;

            // split the command line at the separator "/"
            args = sCommandLine.Split('/');

            foreach (string paramVal in args)
            {
                string blaString = paramVal.Trim();
                if (!string.IsNullOrEmpty(blaString))
                {
                    int iIndex = blaString.IndexOf(":");
                    // A ':' at index 0 counts as no separator, so the whole text ":x" becomes a
                    // name with an empty value.
                    if (iIndex > 0)
                    {
                        sCommand = blaString.Substring(0, iIndex);
                        // Only the first ':' splits the pair, so "t:1:2" gives name "t" and value
                        // "1:2".
                        sCommandValue = blaString.Substring(iIndex + 1);
                        if (commands.ContainsKey(sCommand.Trim()) == false)
                        {
                            // Later duplicates are ignored. All double quotes are stripped from
                            // the value.
                            commands.Add(sCommand.Trim(), sCommandValue.Trim().Replace("\"", string.Empty));
                        }
                    }
                    else
                    {
                        // Later duplicates are ignored, as for valued entries.
                        if (commands.ContainsKey(blaString) == false)
                        {
                            commands.Add(blaString, string.Empty);
                        }
                    }
                }
            }// of each
        }

        // of commandLineParser


        /// <summary>
        /// This method returns the command value for a specific command name.
        /// </summary>
        /// <param name="sCommand">string - a command name</param>
        /// <returns>string - the value part for a given command name</returns>
         [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]        
        public string CommandValue(string sCommand)
        {
            if (HasCommand(sCommand) == true)
            {
                // StringDictionary keys are case-insensitive, so any casing finds the entry.
                return commands[sCommand];
            }
            // A missing name gives null, while a bare name gives an empty string.
            return null;
        }

        /// <summary>
        /// This method determines if a given command exists
        /// </summary>
        /// <param name="sCommand">string - a command name</param>
        /// <returns>bool - true if the command exists</returns>
         [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]        
        public bool HasCommand(string sCommand)
        {
            return commands.ContainsKey(sCommand);
        }



        /// <summary>
        /// Return a complete list of commands.
        /// </summary>
         [IsTested]
        [Author("Sample Author", Version = 1,Date="07.07.2009")]        
        public StringDictionary AllCommands
        {
            get
            {
                return commands;
            }
        }
    }// of class
}
