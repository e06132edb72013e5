using System;

namespace SolveVia.CommandParser
{
    /// <summary>
    /// A command line that is parsed into its name value pairs when it is set.
    /// </summary>
    public interface ICommandLine
    {
        /// <summary>
        /// The command line; setting it parses it and raises the received command.
        /// </summary>
        string CommandLine { get; set; }
    }
}
