using System;
using System.Runtime.InteropServices.ComTypes;

namespace HWServerConnection
{
  /// <summary>
  /// Result of ServerInterface.Init
  /// </summary>
  public enum EInitServerResult
  {
    eOK,
    eError
  }

  /// <summary>
  /// Kind of a server event queued for the main thread
  /// </summary>
  internal enum EDecoupledMessage
  {
    eOnNodeChange,
    eOnRemoveNodes,
    eOnNewNodes
  }

  /// <summary>
  /// A server event queued for the main thread: changed nodes (UDT_SERVERNODE_CHANGE) or node IDs
  /// </summary>
  internal struct SServerUpdateMessage
  {
    public EDecoupledMessage Message;
    public Array Array;
  }

  public partial class ServerInterface
  {
    /// <summary>
    /// Attach to a running server or create one and connect to its node tree and its events.
    /// Where COM is missing (Mono), the simulated server of stubs/HardwareServer takes its place.
    /// </summary>
    private EInitServerResult PrivateInit()
    {
      FindLCSObject();
      this.m_LCS = this.m_LCSFromFind;

      if (this.m_LCS == null)
      {
        CreateLCSObject();
        this.m_LCS = this.m_LCSFromCreate;
      }

      try
      {
        if (this.m_LCS == null)
        {
          this.m_LCS = new HardwareServer.TCSClass();
          CommonDataStructures.AppEnvironment.SetLCSPath(this.m_LCS.Path);
        }

        this.m_LCSServerNodes = this.m_LCS.ServerNodes;
        this.m_LCSEvent = new ServerEventHandler(this, this.m_LCS);
      }
      catch (Exception ex)
      {
        SoftwarePatterns.DebugSystem.Trace(ex.ToString());
        return EInitServerResult.eError;
      }
      return EInitServerResult.eOK;
    }

    /// <summary>
    /// Sink of the server's events. It is advised at the server's connection point and hands
    /// every event on to the ServerInterface.
    /// </summary>
    private class ServerEventHandler : TCSLIB._ITCSEvents, IDisposable
    {
      private ServerInterface m_Owner;
      private IConnectionPoint m_ConnectionPoint;
      private int m_Cookie;

      public ServerEventHandler(ServerInterface Owner, TCSLIB.TCS LCS)
      {
        this.m_Owner = Owner;
        Guid EventsID = typeof(TCSLIB._ITCSEvents).GUID;
        ((IConnectionPointContainer)LCS).FindConnectionPoint(ref EventsID, out this.m_ConnectionPoint);
        this.m_ConnectionPoint.Advise(this, out this.m_Cookie);
      }

      /// <summary>
      /// Identifies this sink at the server
      /// </summary>
      public int Cookie
      {
        get { return this.m_Cookie; }
      }

      public void Dispose()
      {
        if (this.m_ConnectionPoint != null)
          this.m_ConnectionPoint.Unadvise(this.m_Cookie);
        this.m_ConnectionPoint = null;
      }

      public int SyncServerEvent(string XMLDescription)
      {
        return this.m_Owner.OnSyncServerEvent(XMLDescription);
      }

      public void AsyncServerEvent(string XMLDescription)
      {
        this.m_Owner.OnAsyncServerEvent(XMLDescription);
      }

      public void ValueChanges(ref Array ChangedNodes)
      {
        this.m_Owner.OnServerNodes_ValueChanges(ref ChangedNodes);
      }

      public void NewNodes(ref Array NewNodes)
      {
        this.m_Owner.OnNewNodes(ref NewNodes);
      }

      public void RemoveNodes(ref Array RemovedNodes)
      {
        this.m_Owner.OnRemoveNodes(ref RemovedNodes);
      }
    }
  }
}
