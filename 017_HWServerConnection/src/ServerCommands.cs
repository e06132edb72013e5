using System;

namespace HWServerConnection
{
  /// <summary>
  /// Server-wide requests
  /// </summary>
  public class ServerCommands
  {
    /// <summary>
    /// Ask the server to send its error messages to the client as sync events, to be shown
    /// through the ShowMessageDelegate, instead of showing them itself.
    /// </summary>
    public static void DivertServerErrorMessages()
    {
      CommandDivertServerErrorMessages Command = new CommandDivertServerErrorMessages();
      Command.Do();
    }
  }

  /// <summary>
  /// Command sent to divert the server's error messages to the client
  /// </summary>
  public class CommandDivertServerErrorMessages : CommandHWServer
  {
    public CommandDivertServerErrorMessages() : base("DivertServerErrorMessages")
    {
      m_bInit = true;
    }

    protected override bool DoCommand()
    {
      return Send();
    }
  }
}
