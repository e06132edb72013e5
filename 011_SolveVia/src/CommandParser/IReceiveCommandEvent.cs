using System;

namespace SolveVia.CommandParser
{
    /// <summary>
    /// Handler for a parsed command.
    /// </summary>
    public delegate void ReceiveCommandEventHandler(object sender, ReceiveCommandEventArgs e);

    /// <summary>
    /// Raised for each command line that has been parsed.
    /// </summary>
    public interface IReceiveCommandEvent
    {
        event ReceiveCommandEventHandler ReceiveCommand;
    }
}
