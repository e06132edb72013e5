// Stand-in for the hardware server (the COM local server behind TCSLIB.TCSClass), which cannot be
// had here and cannot be activated without COM. It simulates a system with a "Simulator" camera:
// it serves the node tree of SimulatedSystem.xml (values read and written through ServerNodes),
// answers the XML commands of SendCommand/SendCommand2 (acquisition start and stop, ATL mode,
// matrix screener block start, stop and pause, scan mode, UI update, remote-care data items) and
// raises the events of _ITCSEvents at the sinks advised at its connection point. Written from the callers in 017_HWServerConnection and 007_ObraDex.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices.ComTypes;
using System.Xml;
using TCSLIB;

namespace HardwareServer
{
  /// <summary>
  /// The simulated hardware server: server object, node tree and event source in one.
  /// </summary>
  public class TCSClass : TCS, ServerNodes, IConnectionPointContainer, IConnectionPoint
  {
    /// <summary>
    /// One node of the tree. Nodes without a value type are folders.
    /// </summary>
    private class Node
    {
      public int ID;
      public string Name;
      public int TypeID;
      public EServerNodeUIAccess Access;
      public Node Parent;
      public List<Node> Children = new List<Node>();
      public object Value;
    }

    /// <summary>
    /// Value types a node can hold; the index is the node's TypeID.
    /// </summary>
    private static readonly string[] s_TypeNames = { "", "bool", "int", "uint", "double", "string", "int[]", "uint[]", "string[]" };

    private Dictionary<int, Node> m_Nodes = new Dictionary<int, Node>();
    // Writable values as they were when the running series was paused; Undo goes back to them.
    private Dictionary<Node, object> m_PauseSettings;
    private Dictionary<int, TCSLIB._ITCSEvents> m_Sinks = new Dictionary<int, TCSLIB._ITCSEvents>();
    private int m_NextCookie = 1;
    private string m_Version;
    private string m_LastError = "";
    private int m_Visible;

    public TCSClass()
    {
      XmlDocument Doc = new XmlDocument();
      using (System.IO.Stream Stream = typeof(TCSClass).Assembly.GetManifestResourceStream("HardwareServer.SimulatedSystem.xml"))
        Doc.Load(Stream);

      m_Version = Doc.DocumentElement.GetAttribute("Version");
      AddNode(Doc.DocumentElement, null);
    }

    private void AddNode(XmlElement Element, Node Parent)
    {
      Node NewNode = new Node();
      NewNode.ID = m_Nodes.Count + 1;
      NewNode.Name = Element.GetAttribute("Name");
      NewNode.Parent = Parent;
      NewNode.Access = Element.GetAttribute("Access") == "ReadOnly" ? EServerNodeUIAccess.eServerNodeUIReadOnly : EServerNodeUIAccess.eServerNodeUIReadWrite;
      NewNode.TypeID = Array.IndexOf(s_TypeNames, Element.GetAttribute("Type"));
      if (NewNode.TypeID > 0)
        NewNode.Value = ParseValue(Element.GetAttribute("Type"), Element.GetAttribute("Value"));

      m_Nodes.Add(NewNode.ID, NewNode);
      if (Parent != null)
        Parent.Children.Add(NewNode);

      foreach (XmlNode Child in Element.ChildNodes)
        if (Child is XmlElement)
          AddNode((XmlElement)Child, NewNode);
    }

    private static object ParseValue(string Type, string Text)
    {
      CultureInfo Culture = CultureInfo.InvariantCulture;
      string[] Items = Text.Length == 0 ? new string[0] : Text.Split('|');
      switch (Type)
      {
        case "bool": return Text == "1" || Text == "true";
        case "int": return int.Parse(Text, Culture);
        case "uint": return uint.Parse(Text, Culture);
        case "double": return double.Parse(Text, Culture);
        case "int[]": return Array.ConvertAll(Items, s => int.Parse(s, Culture));
        case "uint[]": return Array.ConvertAll(Items, s => uint.Parse(s, Culture));
        case "string[]": return Items;
        default: return Text;
      }
    }

    /// <summary>
    /// Node by its path below the root, e.g. "Acquire/AcquisitionState".
    /// </summary>
    private Node FindNode(string Path)
    {
      Node Current = m_Nodes[1];
      foreach (string Name in Path.Split('/'))
      {
        Current = Current.Children.Find(n => n.Name == Name);
        if (Current == null)
          throw new ArgumentException("No node " + Path);
      }
      return Current;
    }

    #region Server object

    public string Path
    {
      get { return System.IO.Path.GetDirectoryName(typeof(TCSClass).Assembly.Location) + System.IO.Path.DirectorySeparatorChar; }
    }

    public string Version
    {
      get { return m_Version; }
    }

    public string LastError
    {
      get { return m_LastError; }
    }

    public int Visible
    {
      get { return m_Visible; }
      set { m_Visible = value; }
    }

    public ServerNodes ServerNodes
    {
      get { return this; }
    }

    public void Beep()
    {
      Console.Beep();
    }

    public void GetCalibrationDataPath(out string sPath)
    {
      sPath = Path + "Calibration";
    }

    public void SendCommand(string XMLDescription)
    {
      string Result;
      SendCommand2(XMLDescription, out Result);
    }

    /// <summary>
    /// Runs one command element and answers with a copy of it carrying Result="OK". A command
    /// that is no XML fails with the reason in LastError.
    /// </summary>
    public void SendCommand2(string XMLDescription, out string pResult)
    {
      XmlDocument Doc = new XmlDocument();
      try
      {
        Doc.LoadXml(XMLDescription);
      }
      catch (XmlException ex)
      {
        m_LastError = "Command is no XML: " + ex.Message;
        throw new InvalidOperationException(m_LastError);
      }

      XmlElement Command = Doc.DocumentElement;
      List<Node> Changed = new List<Node>();
      lock (m_Nodes)
      {
        RunCommand(Command.Name, Command.GetAttribute("Command"), Command, Changed);
      }
      RaiseValueChanges(Changed, 0);

      Command.SetAttribute("Result", "OK");
      pResult = Doc.OuterXml;
    }

    private void RunCommand(string Root, string Name, XmlElement Command, List<Node> Changed)
    {
      switch (Root + "/" + Name)
      {
        case "Acquire/StartAcquiring":
          StartScan(EScanState.eScanSeries, Changed);
          break;
        case "Acquire/StartLiveAcquiring":
          StartScan(EScanState.eScanContinuous, Changed);
          break;
        case "Acquire/StartAutoFocus":
          StartScan(EScanState.eScanBusy, Changed);
          break;
        case "Acquire/CaptureSingleFrame":
          // The simulated frame is done at once.
          if (StartScan(EScanState.eScanSingle, Changed))
            StopScan(Changed);
          break;
        case "ATL/ATL_Block_StartMatrixScreener":
          // The matrix screener's pattern block runs as a series.
          StartScan(EScanState.eScanSeries, Changed);
          break;
        case "Acquire/StopAcquiring":
        case "ATL/ATL_Block_StopAllBlocks":
          StopScan(Changed);
          break;
        case "Acquire/ToggleInSeriesPause":
        case "ATL/ATL_Block_Pause":
          // A series can be paused and resumed; other scans have no pause.
          Node Pause = FindNode("Acquire/IsInSeriesPauseActive");
          if ((int)FindNode("Acquire/AcquisitionState").Value == (int)EScanState.eScanSeries)
          {
            SetValue(Pause, !(bool)Pause.Value, Changed);
            m_PauseSettings = null;
            if ((bool)Pause.Value)
            {
              m_PauseSettings = new Dictionary<Node, object>();
              foreach (Node Setting in m_Nodes.Values)
                if (Setting.TypeID > 0 && Setting.Access == EServerNodeUIAccess.eServerNodeUIReadWrite)
                  m_PauseSettings.Add(Setting, Setting.Value);
            }
          }
          break;
        case "Acquire/UndoInSeriesPauseChanges":
          if (m_PauseSettings != null)
            foreach (KeyValuePair<Node, object> Setting in m_PauseSettings)
              if (!Equals(Setting.Key.Value, Setting.Value))
                SetValue(Setting.Key, Setting.Value, Changed);
          break;
        case "ATL/ATL_Activate_ATL_Mode":
          SetValue(FindNode("Acquire/ATL/ATLMode"), int.Parse(Command.GetAttribute("Attribute"), CultureInfo.InvariantCulture), Changed);
          break;
        case "Scanner/ScanMode":
          SetValue(FindNode("Acquire/ActiveScanMode"), Command.GetAttribute("ScanMode"), Changed);
          break;
        case "RemoteCare/SendDataItem":
          // The last data item handed on to the remote-care agent.
          SetValue(FindNode("RemoteCare/DataItemID"), int.Parse(Command.GetAttribute("DataItemID"), CultureInfo.InvariantCulture), Changed);
          SetValue(FindNode("RemoteCare/DataItemValue"), Command.GetAttribute("DataItemValue"), Changed);
          break;
        case "ForceUIUpdate/":
          Node Counter = FindNode("ForceUIUpdate");
          SetValue(Counter, (uint)Counter.Value + 1, Changed);
          break;
      }
    }

    /// <summary>
    /// Starts a scan if none runs.
    /// </summary>
    private bool StartScan(EScanState State, List<Node> Changed)
    {
      Node ScanState = FindNode("Acquire/AcquisitionState");
      if ((int)ScanState.Value != (int)EScanState.eScanIdle)
        return false;

      SetValue(ScanState, (int)State, Changed);
      Node Counter = FindNode("Acquire/AcquisitionStartedCounter");
      SetValue(Counter, (uint)Counter.Value + 1, Changed);
      return true;
    }

    private void StopScan(List<Node> Changed)
    {
      Node ScanState = FindNode("Acquire/AcquisitionState");
      if ((int)ScanState.Value == (int)EScanState.eScanIdle)
        return;

      SetValue(ScanState, (int)EScanState.eScanIdle, Changed);
      Node Pause = FindNode("Acquire/IsInSeriesPauseActive");
      if ((bool)Pause.Value)
        SetValue(Pause, false, Changed);
      m_PauseSettings = null;
      Node Counter = FindNode("Acquire/AcquisitionFinishedCounter");
      SetValue(Counter, (uint)Counter.Value + 1, Changed);
    }

    private static void SetValue(Node Target, object Value, List<Node> Changed)
    {
      Target.Value = Value;
      if (!Changed.Contains(Target))
        Changed.Add(Target);
    }

    public void Initialize() { throw NotServed(); }
    public void DeInitialize() { throw NotServed(); }
    public void LoadInstrumentParameterSetting(string InstrumentParameterSettingName, EUserGroup UserGroup) { throw NotServed(); }
    public void SaveInstrumentParameterSetting(string InstrumentParameterSettingName) { throw NotServed(); }
    public void SaveInstrumentParameterSettingAsFile(string InstrumentParameterSettingName) { throw NotServed(); }
    public void LoadInstrumentParameterSettingFromFile(string InstrumentParameterSettingName) { throw NotServed(); }
    public void GetActualInstrumentParameterSettingName(out string InstrumentParameterSettingName, out EUserGroup UserGroup) { throw NotServed(); }
    public string GetActualInstrumentParameterSettingFile() { throw NotServed(); }
    public void ShowHWTree(int newVal) { throw NotServed(); }
    public void LoadHWConfig(string sConfigFileName, int nFlags, string sMicName) { throw NotServed(); }
    public void CheckHWConfig(string sConfigFileName, out int pResonant, out object pMicArray) { throw NotServed(); }
    public void SaveHWConfigToXML(string sConfigFileName, string sFileName) { throw NotServed(); }

    private static NotSupportedException NotServed()
    {
      return new NotSupportedException("Not served by the simulated hardware server");
    }

    #endregion

    #region ServerNodes

    public void GetNode(int NodeID, out int TypeID, out string Name, out EServerNodeUIAccess UIAccessRights, out int ParentID, out int[] ChildIDs)
    {
      lock (m_Nodes)
      {
        Node Found;
        if (!m_Nodes.TryGetValue(NodeID, out Found))
          throw new ArgumentException("No node " + NodeID);

        TypeID = Found.TypeID;
        Name = Found.Name;
        UIAccessRights = Found.Access;
        ParentID = Found.Parent == null ? 0 : Found.Parent.ID;
        ChildIDs = Found.Children.ConvertAll(n => n.ID).ToArray();
      }
    }

    public void RegisterNode(int NodeID, out object Value)
    {
      lock (m_Nodes)
      {
        Node Found;
        Value = m_Nodes.TryGetValue(NodeID, out Found) ? Found.Value : null;
      }
    }

    /// <summary>
    /// Stores the values of writable nodes (of the node's type) and tells the other clients. The
    /// entry with NodeID -1 names the sender by its cookie.
    /// </summary>
    public void ChangeNodes(ref Array Changes)
    {
      List<Node> Changed = new List<Node>();
      int SenderCookie = 0;
      lock (m_Nodes)
      {
        foreach (UDT_SERVERNODE_CHANGE Change in Changes)
        {
          Node Found;
          if (Change.NodeID == -1)
            SenderCookie = (int)Change.Value;
          else if (m_Nodes.TryGetValue(Change.NodeID, out Found) && Found.Access == EServerNodeUIAccess.eServerNodeUIReadWrite
                   && Found.Value != null && Change.Value != null && Change.Value.GetType() == Found.Value.GetType())
            SetValue(Found, Change.Value, Changed);
        }
      }
      RaiseValueChanges(Changed, SenderCookie);
    }

    /// <summary>
    /// Hands the changed nodes to every sink but the sender's.
    /// </summary>
    private void RaiseValueChanges(List<Node> Changed, int SenderCookie)
    {
      if (Changed.Count == 0)
        return;

      List<KeyValuePair<int, TCSLIB._ITCSEvents>> Sinks;
      Array Values = Array.CreateInstance(typeof(UDT_SERVERNODE_CHANGE), Changed.Count);
      lock (m_Nodes)
      {
        for (int i = 0; i < Changed.Count; i++)
        {
          UDT_SERVERNODE_CHANGE Change;
          Change.NodeID = Changed[i].ID;
          Change.Value = Changed[i].Value;
          Values.SetValue(Change, i);
        }
        Sinks = new List<KeyValuePair<int, TCSLIB._ITCSEvents>>(m_Sinks);
      }

      foreach (KeyValuePair<int, TCSLIB._ITCSEvents> Sink in Sinks)
        if (Sink.Key != SenderCookie)
          Sink.Value.ValueChanges(ref Values);
    }

    #endregion

    #region Connection point of _ITCSEvents

    /// <summary>
    /// An interface ID other than that of _ITCSEvents throws ArgumentException here, whereas a COM
    /// connection point container answers such a request with CONNECT_E_NOCONNECTION.
    /// </summary>
    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
      if (riid != typeof(TCSLIB._ITCSEvents).GUID)
        throw new ArgumentException("No connection point for " + riid);
      ppCP = this;
    }

    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
    {
      throw NotServed();
    }

    public void GetConnectionInterface(out Guid pIID)
    {
      pIID = typeof(TCSLIB._ITCSEvents).GUID;
    }

    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
    {
      ppCPC = this;
    }

    /// <summary>
    /// A sink that is not an _ITCSEvents fails the cast with InvalidCastException, while the cookie
    /// counter has already moved on and nothing is stored, whereas a COM connection point answers
    /// such a sink with CONNECT_E_CANNOTCONNECT.
    /// </summary>
    public void Advise(object pUnkSink, out int pdwCookie)
    {
      lock (m_Nodes)
      {
        pdwCookie = m_NextCookie++;
        m_Sinks.Add(pdwCookie, (TCSLIB._ITCSEvents)pUnkSink);
      }
    }

    public void Unadvise(int dwCookie)
    {
      lock (m_Nodes)
        m_Sinks.Remove(dwCookie);
    }

    public void EnumConnections(out IEnumConnections ppEnum)
    {
      throw NotServed();
    }

    #endregion
  }
}
