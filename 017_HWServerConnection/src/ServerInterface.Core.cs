/*
 * Mirrors nodes of a hardware server, reached through a TCSLIB.TCS object, into subject entries,
 * and sends values edited in those entries back to the server. Server callbacks arrive on other
 * threads: node changes, new and removed nodes, and async XML messages. They are queued under
 * lock(this), and one PostMessage_ServerMessage is fired per batch; OnDecoupledChange later drains
 * the queue and applies the changes. In the other direction, the observer's update leads to
 * ForwardChangedNodes, which copies changed values into m_NextSendToServerValues and wakes a
 * sender thread started in the constructor. m_EventAllDataSend lets Flush and SendCommand wait
 * until that thread has delivered everything. Init must run before the static wrappers, and only
 * the two SendCommand overloads check for a missing instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;
using System.Diagnostics;


namespace HWServerConnection
{
  public partial class ServerInterface : IDisposable
  {
    /// <summary>
    /// Queue of SServerUpdateMessage items filled by the server callbacks under lock(this).
    /// TransfereServerChangesToSubjectEntries replaces it with a new list, so callbacks never
    /// append to the list being iterated.
    /// </summary>
    private ArrayList   m_MessageList;
    /// <summary>
    /// Raised by ProcessAsynMessages with the root element of all async documents merged since the
    /// last delivery. If nobody is subscribed, the pending documents are dropped.
    /// </summary>
    public event AsyncMessageHandler AsyncMessages;

    /// <summary>
    /// Pending async messages, or null when nothing is pending. The first document received becomes
    /// the container, and the top-level elements of later documents are imported into its root.
    /// </summary>
    private System.Xml.XmlDocument m_AsyncMessages;
    /// <summary>
    /// True while an AsyncMessage post is outstanding, so further async messages only merge into
    /// m_AsyncMessages instead of firing another post.
    /// </summary>
    private bool m_bAsyncMessageDelivery;

    public delegate void AsyncMessageHandler(System.Xml.XmlElement XMLMessages);
    /// <summary>
    /// The int returned by this delegate is what OnSyncServerEvent hands back to the server as the
    /// answer to a synchronous message.
    /// </summary>
    public delegate int ShowMessageDelegate(System.Xml.XmlNode XMLMessage);

    /// <summary>
    /// Used by FindLCSObject to enumerate registered COM objects; the returned HRESULT is not
    /// checked there.
    /// </summary>
    [DllImport("ole32.dll", EntryPoint = "GetRunningObjectTable")]
    public static extern int GetRunningObjectTable(int reserved, out IRunningObjectTable prot);

    /// <summary>
    /// Supplies the bind context that GetObjectCall.TryGetObject passes to IMoniker.GetDisplayName.
    /// </summary>
    [DllImport("ole32.dll", EntryPoint = "CreateBindCtx")]
    public static extern int CreateBindCtx(int reserved, out IBindCtx ppbc);

    #region Singleton Pattern Members

    /// <summary>
    /// Set only by Init and cleared only by DeInit; Instance() returns it as is.
    /// </summary>
    private static ServerInterface instance;
    #endregion

    #region Subject Observer Members
    /// <summary>
    /// Maps the NodeID of a dynamically added child node to its parent state node. Private_NewNode
    /// uses it to skip children it already knows, and Private_Disconnect uses it to notify the
    /// parent and drop the entry.
    /// </summary>
    System.Collections.Hashtable m_ServerStateNodesByDynamicChildNodes = new System.Collections.Hashtable();
    /// <summary>
    /// Values waiting for the sender thread, keyed by NodeID, holding only the latest change per
    /// node. The sender thread swaps this table for an empty one under lock(this).
    /// </summary>
    System.Collections.Hashtable m_NextSendToServerValues = new System.Collections.Hashtable();
    /// <summary>
    /// State nodes that accept dynamic children, keyed by their NodeID. A new server node whose
    /// ParentID is found here is passed to that node's AddNewChildNode.
    /// </summary>
    System.Collections.Hashtable m_DynamicServerStateNodesByNodeID = new System.Collections.Hashtable();


   /// <summary>
   /// Wakes the sender thread; set by ForwardChangedNodes and by Dispose, and reset by the thread
   /// itself after waking.
   /// </summary>
   private System.Threading.ManualResetEvent m_Event = new System.Threading.ManualResetEvent(false);
   /// <summary>
   /// Starts signaled because nothing is pending. It is reset when a batch is queued, and set by
   /// the sender thread once a send finishes with no newer values queued; Private_Flush waits on
   /// it.
   /// </summary>
   private System.Threading.ManualResetEvent m_EventAllDataSend = new System.Threading.ManualResetEvent(true);

    #endregion

    #region Implementation of IDisposable
    //////////////////////////////////////////////////////////////////////////
    // Implementation of IDisposable
    //////////////////////////////////////////////////////////////////////////
    #endregion

    #region Private Members
    /// <summary>
    /// Private ctor
    /// </summary>
    private ServerInterface()
    {
      SoftwarePatterns.MessageDecoupler messageDecoupler = SoftwarePatterns.MessageDecoupler.Instance;

      // Connector tables and the changed-node table must exist before the sender thread starts
      // below, because that thread and the observer callback read them.
      this.m_ConnectorByNodeID     = new System.Collections.Hashtable();
      this.m_ChangedServerNodes    = new System.Collections.Hashtable();
      this.m_ConnectorBySubjectEntry = new System.Collections.Hashtable();

      this.m_MessageList = new System.Collections.ArrayList();

      // The observer's UpdateEvent leads to OnUpdateObserver, which starts the upload path through
      // ForwardChangedNodes.
      this.m_Observer = SoftwarePatterns.SubjectManager.CreateObserver("ServerInterface", SoftwarePatterns.EObserverUpdate.ePostponed);
      this.m_Observer.UpdateEvent += new SoftwarePatterns.ObserverUpdateHandler(this.OnUpdateObserver);

      // Routes the posts fired by SendMessageToMainThread and OnAsyncServerEvent back into
      // OnDecoupledChange, so queued server changes are applied on the thread that handles post
      // messages.
      PostMessage_ServerMessage.GetHandler().Event += new SoftwarePatterns.PostMessageChangeHandler(this.OnDecoupledChange);

      // The sender thread is not marked as a background thread, so it keeps running until Dispose
      // sets m_bShutdown and signals m_Event.
      this.m_Thread = new System.Threading.Thread(new System.Threading.ThreadStart( this.SendChangendNodesToHWServerThreadProc ));
      this.m_Thread.Start();
      // Every user path change triggers a reset of the user environment on the server through
      // UserPathChanged.
      CommonDataStructures.PostMessage_ChangeUserPath.GetHandler().Event += new SoftwarePatterns.PostMessageChangeHandler( this.UserPathChanged );
    }

    /// <summary>
    /// Dispose(false) releases nothing, because all cleanup sits under the disposing branch; any
    /// exception is swallowed so finalization cannot fail.
    /// </summary>
    ~ServerInterface()
    {
      try
      {
        Dispose(false);
      }
      catch
      {
      }
    }
    /// <summary>
    /// Reset the user environment when the user path changed
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    private void UserPathChanged(object source, SoftwarePatterns.PostMessageArgs e)
    {
      // Each user path change sends one CommandResetUserEnvironment; no state of this class
      // changes.
      CommandResetUserEnvironment SendCommand = new CommandResetUserEnvironment();
      SendCommand.Do();
    }

    /// <summary>
    /// Find the LCS Object in the Running Object Table
    /// </summary>
    private void FindLCSObject()
    {
      // Looks up a TCSLIB.TCS among all objects in the Running Object Table. Each moniker gets its
      // own worker thread, and the workers are polled until one yields a TCS or all have finished.
      // The result is left in m_LCSFromFind, which stays null if nothing matches; exceptions are
      // only traced.
      try
      {
        while (__bTest)
        {
          __bTest = true;
        }

        IRunningObjectTable rot;

        // get the ROT
        GetRunningObjectTable(0, out rot);

        IEnumMoniker enumerator;
        rot.EnumRunning(out enumerator);

        enumerator.Reset();

        // A zero pointer tells Next not to report the fetched count. The loop relies on Next
        // returning 0 (S_OK) for each moniker it delivers.
        IntPtr fetched = new IntPtr( 0 );

        // The single slot is reused on every Next call. Each moniker is handed to its own
        // GetObjectCall before the next call overwrites the slot.
        IMoniker[] monikers = new IMoniker[1];

        ArrayList objectCalls = new ArrayList();

        while (enumerator.Next(1, monikers, fetched) == 0)
        {
          // Each GetObjectCall starts its lookup thread in its constructor, so all ROT entries are
          // queried in parallel. A blocking entry then delays the scan only through its 100 ms
          // join timeouts.
          GetObjectCall getCall = new GetObjectCall(rot, monikers[0]);
          objectCalls.Add(getCall);
        }

        this.m_LCSFromFind = null;
        // Each pass joins every worker for up to 100 ms. Finished workers return at once on later
        // passes. The loop ends as soon as one worker delivers a TCS, or when a whole pass finds
        // every worker finished.
        while (this.m_LCSFromFind == null)
        {
          int NumberReadyObjects = 0;

          foreach (GetObjectCall call in objectCalls)
          {
            // The out parameter writes straight into the field, and every call first sets it to
            // null. The field is therefore non-null only right after the call whose worker
            // produced a TCS, and the break below keeps that value.
            bool Ready = call.IsReadyAndGetObject(out this.m_LCSFromFind);
            if (Ready)
              NumberReadyObjects++;

            if (this.m_LCSFromFind != null)
              break;
          }

          // Example: with four monikers, if all four workers have finished in this pass and none
          // produced a TCS, the count reaches 4 and the search ends with m_LCSFromFind null.
          if (NumberReadyObjects == objectCalls.Count)
            break;
        }
        monikers = null;
        enumerator = null;
        rot = null;
      }
      catch (Exception ex)
      {
        SoftwarePatterns.DebugSystem.Trace(ex.ToString());
      }
    }


    /// <summary>
    /// Helper for FindLCSObject
    /// </summary>
    private class GetObjectCall
    {
      /// <summary>
      /// Per-moniker state: the table and moniker to query, the TCS found (if any) and the worker
      /// thread whose completion IsReadyAndGetObject checks.
      /// </summary>
      private IRunningObjectTable m_ROT;
      private IMoniker m_mon;
      private TCSLIB.TCS m_Result;
      private Thread m_myThread;

      /// <summary>
      /// Ctor
      /// </summary>
      /// <param name="prot"></param>
      /// <param name="mon"></param>
      public GetObjectCall(IRunningObjectTable prot, IMoniker mon)
      {
        this.m_ROT = prot;
        this.m_mon = mon;
        // The lookup starts immediately in the constructor; callers never start it themselves.
        ThreadStart myThreadDelegate = new ThreadStart(TryGetObject);
        this.m_myThread = new Thread(myThreadDelegate);
        this.m_myThread.Start();
      }

      /// <summary>
      /// Get the Object or memorize
      /// </summary>
      private void TryGetObject()
      {
        try
        {
          // A missing moniker or table ends the worker at once with m_Result null, which still
          // counts as finished for the caller.
          if (this.m_mon == null) {return;}
          if (this.m_ROT == null) {return;}
          System.Runtime.InteropServices.ComTypes.IBindCtx ic = null;
          CreateBindCtx(0, out ic);

          string str;
					this.m_mon.GetDisplayName(ic, null, out str);
          object obj;
          this.m_ROT.GetObject(this.m_mon, out obj);

          // Only an object that can be cast to TCSLIB.TCS is stored. It is fetched from the table
          // a second time before being assigned to m_Result.
          if (obj is TCSLIB.TCS)
          {
            this.m_ROT.GetObject(this.m_mon, out obj);
            this.m_Result = (TCSLIB.TCS)obj;
          }
        }
        catch (Exception ex)
        {
          // Any COM or other failure is traced and leaves m_Result null, so the call reports
          // finished without an object.
          SoftwarePatterns.DebugSystem.Trace(ex.ToString());
        }
      }

      /// <summary>
      /// Is object created ?
      /// </summary>
      /// <param name="Object"></param>
      /// <returns></returns>
      public bool IsReadyAndGetObject(out TCSLIB.TCS Object)
      {
        // Join(100) waits at most 100 ms. True means the worker has ended, though Object can still
        // be null when the entry was not a TCS.
        Object = null;

        bool bJoinRet = this.m_myThread.Join(100);

        if (bJoinRet)
        {
          Object = this.m_Result;
          return true;
        }
        return false;
      }
    }

    /// <summary>
    /// CreateLCSObject. Try to attach or create LCS.EXE
    /// </summary>
    private void CreateLCSObject()
    {
      // Reuses m_LCSFromCreate if it is already set, otherwise constructs a TCSLIB.TCSClass, and
      // then publishes the server's Path to AppEnvironment. Any failure is caught, including the
      // cast yielding null, and only the message is traced.
      try
      {
        if (this.m_LCSFromCreate == null)
        {
          object obj = new TCSLIB.TCSClass();
          this.m_LCSFromCreate = obj as TCSLIB.TCS;
        }
        CommonDataStructures.AppEnvironment.SetLCSPath(this.m_LCSFromCreate.Path);
      }
      catch (Exception ex)
      {
        SoftwarePatterns.DebugSystem.Trace(ex.Message);
      }
    }

    #endregion

    #region Common Members

    #region Functions to use
    /// <summary>
    /// Init the server tree.
    /// This function reset the userenvironment, stop acquirings and parses the complete object hierarchy
    /// </summary>
    public bool InitServerTree()
    {
      {
        // Leave the program in an defined state
        CommandResetForUIInit Command = new CommandResetForUIInit();
        // Order matters: UI state reset, acquisition stop, ATL disable, and pixel shift
        // calibration off all come before the node tree is created. The user environment is reset
        // only after the tree exists.
        Command.Do();			

        // Stop acquiring
        Command_StopAcquiring StopCommand = new Command_StopAcquiring();
        StopCommand.Do();

        // Is active trigger signal high ?
        Command_ATL_Disable AtlCommand = new Command_ATL_Disable();
        AtlCommand.Do();


        CommandSettings_EnablePixelShiftCalibration CommandPixelShift = new CommandSettings_EnablePixelShiftCalibration();
        CommandPixelShift.Enable = false;
        CommandPixelShift.Do();


        // create server nodes
        CommandInitServerNodeTree new_Command = new CommandInitServerNodeTree();
        // The server node tree must exist before the root is fetched below with
        // Private_GetServerNode(1) and walked by ParseAndConnectNode.
        new_Command.Do();

        // Reset User Environment
        CommandResetUserEnvironment cmdResetUserEnvironment = new CommandResetUserEnvironment();
        cmdResetUserEnvironment.Do();
      }


      // Get the root node
      ServerNode RootServerNode = Private_GetServerNode(1);

      // Parse all nodes and connect nodes
      ServerStateNode_Root.Instance.ParseAndConnectNode(RootServerNode);


      // Always returns true; failures of the commands above are not reflected in the result.
      return true;
    }
    //////////////////////////////////////////////////////////////////////////
    // Functions to use
    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Gets the single instance of this class.
    /// </summary>
    /// <returns></returns>
    public static ServerInterface Instance()
    {
      // Returns null before Init and after DeInit; callers other than SendCommand do not check for
      // that.
      if (instance == null)
        return null;

      return instance;
    }

    /// <summary>
    /// Disposes the instance and clears it so Init can create a new one. A second call finds null
    /// and only assigns null again.
    /// </summary>
    public static void DeInit()
    {
      if (instance != null)
        instance.Dispose();

      instance = null;
    }

    /// <summary>
    /// Initialize this object manager instance.
    /// Call this function exactly one time!
    /// </summary>
    /// <returns>Instance</returns>
    public static EInitServerResult Init()
           {
      // Only the first call creates the instance and returns PrivateInit's result. Later calls
      // return eError and leave the existing instance untouched.
      if (instance == null)
      {
        instance = new ServerInterface();
        return instance.PrivateInit();
      }

      return EInitServerResult.eError;
    }

    /// <summary>
    /// Set an delegate for ErrorShowMessages
    /// </summary>
    public static void SetShowMessageDelegate(ShowMessageDelegate Delegate)
    {
      // Like most static wrappers here, this calls Instance() unchecked, so using it before Init
      // or after DeInit throws NullReferenceException.
      Instance().Private_SetShowMessageDelegate(Delegate);
    }
    /// <summary>
    /// Get an node by it's nodeID from Server
    /// </summary>
    /// <param name="NodeID"></param>
    /// <returns>ServerNode</returns>
    public static ServerNode GetServerNode(int NodeID)
    {
      // Returns a ServerNode even when the server lookup fails; in that case only NodeID is
      // filled.
      return Instance().Private_GetServerNode(NodeID);
    }
    //////////////////////////////////////////////////////////////////////////
    // Class must be instantiate first
    /////////////////////////////////////////////////////////////////////////

    //////////////////////////////////////////////////////////////////////////
    // Register and Unregister subjects and observers
    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Connect Server Node with an SubjectEntry
    /// </summary>
    /// <param name="Node"></param>
    /// <param name="Entry"></param>
    public static void Connect(ServerNode Node, SoftwarePatterns.ISubjectEntry Entry)
    {
       // Forwards to Private_Connect; the node is linked only if the server returns a non-null
       // current value.
       Instance().Private_Connect(Node, Entry);
    }

    public static void RegisterDynamicChildNode(ServerNode Node, IServerStateNode ParentObject)
    {
      // Registration throws if this NodeID is already recorded as a dynamic child, because
      // Hashtable.Add rejects duplicate keys.
      Instance().Private_RegisterDynamicChildNode(Node, ParentObject);
    }

    public static void RegisterStateNodeWithDynamicChildNodes(ServerNode Node, IServerStateNode Object)
    {
      // As above, each parent NodeID can be registered once.
      Instance().Private_RegisterStateNodeWithDynamicChildNodes( Node,  Object);
    }

    /// <summary>
    /// Disconnect subject from serverinterface2
    /// </summary>
    /// <param name="NodeID"></param>
    public static void Disconnect(int NodeID)
    {
      // Removes the connector and, if present, the dynamic-child record for this NodeID.
      Instance().Private_Disconnect(NodeID);
    }

    public static void Disconnect(SoftwarePatterns.ISubjectEntry Entry)
    {
      // Removes only the connector of this entry; dynamic-child records stay.
      Instance().Private_Disconnect(Entry);
    }



    //////////////////////////////////////////////////////////////////////////
    // Server communication
    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Send an XML string to the HWServer
    /// </summary>
    /// <param name="XMLString"></param>
    /// <returns></returns>
    public static bool SendCommand(string XMLString)
    {
      // Unlike the other wrappers, this returns false instead of throwing when there is no
      // instance.
      if (Instance() == null)
        return false;

      return Instance().Private_SendCommand(XMLString);
    }

    /// <summary>
    /// Send Command to the Server and receive an result
    /// </summary>
    /// <param name="XMLString"></param>
    /// <param name="Result"></param>
    /// <returns></returns>
    public static bool SendCommand(string XMLString, out string Result )
    {
      // Result is assigned first so the out parameter holds "" on every early return.
      Result = "";
      if (Instance() == null)
        return false;

      return Instance().Private_SendCommand(XMLString, out Result);
    }

    public static void ShowServer(bool bVisible)
    {
      Instance().Private_ShowServer(bVisible);
    }


    /// <summary>
    /// Flush all pending updates to the server
    /// </summary>
    /// <returns>Flushing is completed</returns>
    public static bool Flush(int millisecondsTimeout)
    {
      // Returns false when pending node values are not all sent within the timeout.
      return Instance().Private_Flush(millisecondsTimeout);
    }
    #endregion

    #region Private Members

    /// <summary>
    /// Set a delegate to show error messages
    /// </summary>
    /// <param name="Delegate"></param>
    private void Private_SetShowMessageDelegate(ShowMessageDelegate Delegate)
    {
      // Stores the delegate used by OnSyncServerEvent, then calls
      // ServerCommands.DivertServerErrorMessages.
      this.m_ShowMessageDelegate = Delegate;
      ServerCommands.DivertServerErrorMessages();
    }

    private ServerNode Private_GetServerNode(int NodeID)
    {
      // Builds a ServerNode from its NodeID and fills the remaining fields through GetNode's out
      // parameters. If GetNode throws, the exception is traced and those fields keep their
      // defaults, so Name stays null, which Private_NewNode treats as an invalid node.
      ServerNode Node = new ServerNode();
      Node.NodeID = NodeID;

      try
      {
        this.m_LCSServerNodes.GetNode(Node.NodeID,
                                out Node.TypeID,
                                out Node.Name,
                                out Node.UIAccessRights,
                                out Node.ParentID,
                                out Node.ChildIDs);
      }
      catch(Exception ex)
      {
        SoftwarePatterns.DebugSystem.Trace("Exception on m_LCSServerNodes.GetNode" + ex.ToString());
      }
      return Node;
    }

    /// <summary>
    /// Decoupled Events from Server
    /// </summary>
    private int OnSyncServerEvent(string XMLString)
    {
      // The raw message is kept for GetCurMessage before parsing, so it is available even if
      // parsing fails.
      m_sSyncMessage = XMLString;
      SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
      Tracer.Write("Sync Server Message: ");
      Tracer.Write(XMLString);
      Tracer.Trace();

      // Returns 0 unless a delegate is set and returns something else. Parse or delegate
      // exceptions are traced and also yield 0.
      int iReturn = 0;
      try
      {
        if (this.m_ShowMessageDelegate != null)
        {
          System.Xml.XmlDocument XMLDoc = new System.Xml.XmlDocument();
          XMLDoc.LoadXml(XMLString);

          System.Xml.XmlNode Node = XMLDoc.DocumentElement;
          iReturn = this.m_ShowMessageDelegate(Node);
        }
      // Reached whether or not a delegate is set, but skipped when parsing or the delegate throws,
      // because it sits inside the try.
      ScanStateChecker.Instance.SendStopped();
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugSystem.Trace(e.ToString());
      }
      Tracer.Write("Sync Message Return: " + iReturn.ToString());
      Tracer.Trace();
      return iReturn;
    }

    private void OnAsyncServerEvent(string XMLString)
    {
      try
      {
        // Parses the message and merges it into the pending document under lock(this), firing at
        // most one AsyncMessage post per pending batch. Malformed XML is traced and dropped.
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write("Async Server Message: ");
        Tracer.Write(XMLString);
        Tracer.Trace();

        System.Xml.XmlDocument XMLDoc = new System.Xml.XmlDocument();
        XMLDoc.LoadXml(XMLString);

        // Shares lock(this) with ProcessAsynMessages, which takes the pending document and clears
        // the flag atomically.
        lock(this)
        {
          if (this.m_AsyncMessages == null)
            this.m_AsyncMessages = XMLDoc;
          else
          {
            // Example: pending <R><A/></R> plus incoming <R><B/><C/></R> gives
            // <R><A/><B/><C/></R>. The incoming root itself is discarded.
            foreach (System.Xml.XmlElement Element in XMLDoc.DocumentElement)
            {
              System.Xml.XmlNode NewNode = this.m_AsyncMessages.ImportNode(Element,true);
              this.m_AsyncMessages.DocumentElement.AppendChild(NewNode);
            }
          }

          // Clearing this flag happens in ProcessAsynMessages under the same lock, so a message
          // that arrives after that starts a new post.
          if (this.m_bAsyncMessageDelivery == false)
          {
            PostMessage_ServerMessage NextMessage = new PostMessage_ServerMessage(PostMessage_ServerMessage.MessageType.AsyncMessage);
            NextMessage.Fire();
            this.m_bAsyncMessageDelivery = true;
          }
        }
      }
      catch(Exception e)
      {
        SoftwarePatterns.DebugSystem.Trace(e.ToString());
      }
    }

    private void ProcessAsynMessages()
    {
      // Takes the whole pending document and clears the flag in one locked step. Anything arriving
      // afterwards belongs to the next batch and triggers a new post.
      System.Xml.XmlDocument XMLDoc = null;
      lock(this)
      {
        this.m_bAsyncMessageDelivery = false;
        XMLDoc = this.m_AsyncMessages;
        this.m_AsyncMessages = null;
      }
      // With no subscriber the taken document is simply discarded.
      if (XMLDoc != null && AsyncMessages != null)
      {
        if (XMLDoc.DocumentElement != null)
        {
          AsyncMessages(XMLDoc.DocumentElement);
        }
      }
    }

    /// <summary>
    /// Send an server event to the main thread
    /// </summary>
    private void SendMessageToMainThread(SServerUpdateMessage Message)
    {
      // Post this message to a decoupled queue
      lock(this)
      {
        // Same batching as async messages: messages accumulate, and only the first one after a
        // drain fires a ServerTreeMessage post.
        m_MessageList.Add(Message);

        if (m_bMessageDelivery == false)
        {
          PostMessage_ServerMessage NextMessage = new PostMessage_ServerMessage(PostMessage_ServerMessage.MessageType.ServerTreeMessage);
          NextMessage.Fire();

          m_bMessageDelivery = true;
        }
      }
    }

    /// <summary>
    /// Nodes changed on server
    /// </summary>
    private void OnServerNodes_ValueChanges(ref Array ChangedNodes)
    {
      // Wraps the server's array of changed nodes into an eOnNodeChange message for decoupled
      // processing; errors are only traced.
      try
      {
        SoftwarePatterns.HiResTimer Timer = new SoftwarePatterns.HiResTimer();
        SServerUpdateMessage Message = new SServerUpdateMessage();

        Message.Message = EDecoupledMessage.eOnNodeChange;
        Message.Array = ChangedNodes;

        SendMessageToMainThread(Message);

        Timer.CurrentTime();
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write(e);
        Tracer.Trace();
      }
    }

    /// <summary>
    /// Force a complete calling off the server
    /// </summary>
    public static void ForceServerUpdateCall()
    {
      // Don't care of result value
      uint DoNothingFlag = (uint)ServerStateNode_Root.Instance.ForceUIUpdate.Get();

      // Send request to HWServer
      CommandForceUIUpdate SendCommand = new CommandForceUIUpdate();
      // Reads ForceUIUpdate, asks the server to force a UI update, then drains the change queue
      // synchronously. The drain passes false, so SubjectManager.Update is not called, and
      // ForceUIUpdate is read once more afterwards.
      SendCommand.Do();

      // make SubjectEntries up to date
      Instance().TransfereServerChangesToSubjectEntries(false);

      // Don't care of result value
      DoNothingFlag = (uint)ServerStateNode_Root.Instance.ForceUIUpdate.Get();
    }

    private void OnDecoupledChange(object source, SoftwarePatterns.PostMessageArgs Args)
    {
      // Args.Information must be a PostMessage_ServerMessage, otherwise the cast throws. Message
      // types other than the two below are ignored.
      PostMessage_ServerMessage NextMessage = (PostMessage_ServerMessage)Args.Information;

      switch(NextMessage.Type)
      {
        case PostMessage_ServerMessage.MessageType.ServerTreeMessage:
          // Passes true so SubjectManager.Update runs after the queued server changes are applied.
          TransfereServerChangesToSubjectEntries( true );
          break;

        case PostMessage_ServerMessage.MessageType.AsyncMessage:
          ProcessAsynMessages();
          break;
      }
    }

    /// <summary>
    /// Transfere server changed values into subject entryies
    /// </summary>
    private void TransfereServerChangesToSubjectEntries(bool bCallUpdate)
    {
      // Applies every queued server message: value changes go into connected entries, removed IDs
      // are disconnected, and new IDs are offered to dynamic parents. Subject updates run only
      // when bCallUpdate is true.
      SoftwarePatterns.HiResTimer Timer = new SoftwarePatterns.HiResTimer();

      ArrayList CopyMessages = null;

      // Swapping the list and clearing m_bMessageDelivery in the same locked step means any
      // callback arriving later fires a fresh post.
      lock(this)
      {
        CopyMessages     = this.m_MessageList;
        m_bMessageDelivery = false;
        m_MessageList = new ArrayList();
      }

      // Messages are handled in arrival order, and the elements of each array in array order.
      // Example: a new-node message queued before a change message for that node is processed
      // first.
      foreach(SServerUpdateMessage Message in CopyMessages)
      {
        System.Collections.IEnumerator ChangedNodesEnumerator = Message.Array.GetEnumerator();
        while(ChangedNodesEnumerator.MoveNext())
        {
          switch( Message.Message )
          {
            case EDecoupledMessage.eOnNodeChange:
            {
               TCSLIB.UDT_SERVERNODE_CHANGE ChangedNode =
                 (TCSLIB.UDT_SERVERNODE_CHANGE)ChangedNodesEnumerator.Current;

              // Is this node currently connected to satfe server interface ?
              if (this.m_ConnectorByNodeID.Contains(ChangedNode.NodeID))
              {
                // Server values for nodes without a connector are skipped. The connector is
                // disabled while the server value is written into its entry and enabled again
                // afterwards.
                ServerNode_SubjectEntry_Connector Forwarder = (ServerNode_SubjectEntry_Connector)this.m_ConnectorByNodeID[ChangedNode.NodeID];

                Forwarder.Disable();
                //Server Values has nothing to do with subject system
                Forwarder.Entry.Set(ChangedNode.Value);
                Forwarder.Enable();
              }
              break;
            }

            case EDecoupledMessage.eOnRemoveNodes:
            {
              // Each removed ID is disconnected, which also notifies a dynamic parent if one is
              // registered for it.
              int RemovedNodeID = (int)ChangedNodesEnumerator.Current;
              Private_Disconnect(RemovedNodeID);

              break;
            }

            case EDecoupledMessage.eOnNewNodes:
            {
              // Each new ID is looked up on the server and, if its parent accepts dynamic
              // children, added there.
              int NewNodeID = (int)ChangedNodesEnumerator.Current;
              Private_NewNode(NewNodeID);
              break;
            }
          }
        }
      }
      // ForceServerUpdateCall passes false, so only the posted path triggers a subject update.
      if (bCallUpdate)
      {
       SoftwarePatterns.SubjectManager.Update();
      }
      Timer.CurrentTime();
    }

    /// <summary>
    /// Removed nodes
    /// </summary>
    private void OnRemoveNodes(ref Array RemovedNodes)
    {
      // Queues removed node IDs as an eOnRemoveNodes message; failures are only traced.
      try
      {
        SServerUpdateMessage Message = new SServerUpdateMessage();

        Message.Message = EDecoupledMessage.eOnRemoveNodes;
        Message.Array = RemovedNodes;

        SendMessageToMainThread(Message);
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write(e);
        Tracer.Trace();
      }
    }

    /// <summary>
    /// New nodes
    /// </summary>
    private void OnNewNodes(ref Array NewNodes)
    {
      // Queues new node IDs as an eOnNewNodes message; failures are only traced.
      try
      {
        SServerUpdateMessage Message = new SServerUpdateMessage();

        Message.Message = EDecoupledMessage.eOnNewNodes;
        Message.Array = NewNodes;

        SendMessageToMainThread(Message);
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write(e);
        Tracer.Trace();
      }
    }

    /// <summary>
    /// Connect ServerInterface node with subject entry
    /// </summary>
    /// <param name="Node"></param>
    /// <param name="Entry"></param>
    public void Private_Connect(ServerNode Node, SoftwarePatterns.ISubjectEntry Entry)
    {
      // Get current node value
      object v = null;

      // RegisterNode returns the node's current value. If it throws or returns null, the entry is
      // neither set, observed nor recorded, so the node stays unconnected.
      try
      {
        this.m_LCSServerNodes.RegisterNode(Node.NodeID, out v);
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugSystem.Trace("Exception On RegisterNode: " + e.ToString());
      }

      if (v != null)
      {
        // Fill Entry With current server value
        Entry.Set(v);
        // connect with observer
        this.m_Observer.Register(Entry);
        // storage
        ServerNode_SubjectEntry_Connector Connector = new ServerNode_SubjectEntry_Connector(this, Entry, Node.NodeID, Node.UIAccessRights);
        // connect with entry
        m_ConnectorByNodeID.Add(Node.NodeID, Connector);
        // Both tables use Hashtable.Add, so connecting the same NodeID or the same entry a second
        // time throws ArgumentException.
        m_ConnectorBySubjectEntry.Add(Entry, Connector);
      }
    }


    public void Private_RegisterDynamicChildNode(ServerNode Node, IServerStateNode ParentObject )
    {
      // Hashtable.Add throws on a duplicate NodeID.
      this.m_ServerStateNodesByDynamicChildNodes.Add( Node.NodeID, ParentObject );
    }

    public void Private_RegisterStateNodeWithDynamicChildNodes(ServerNode Node, IServerStateNode Object)
    {
      // Hashtable.Add throws on a duplicate NodeID.
      this.m_DynamicServerStateNodesByNodeID.Add( Node.NodeID, Object );
    }

    public void Private_NewNode(int NodeID)
    {
      // Adds a node announced as new to its dynamic parent. It returns early when the server
      // lookup failed (Name null), when the parent is not a registered dynamic parent, or when the
      // node is already a known dynamic child.
      ServerNode Node = Private_GetServerNode(NodeID);
            if (Node.Name == null)
            {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write("NodeID: {0} is not valid", NodeID);
        return;
      }

      // Only nodes whose parent was registered via RegisterStateNodeWithDynamicChildNodes are
      // handled; all others are ignored.
      if (this.m_DynamicServerStateNodesByNodeID.Contains(Node.ParentID))
      {
        // The node must not be initialized yet.
        if (this.m_ServerStateNodesByDynamicChildNodes.Contains(NodeID))
        {
          return;
        }

        IServerStateNode ParentNode =
          (IServerStateNode)this.m_DynamicServerStateNodesByNodeID[Node.ParentID];

        ParentNode.AddNewChildNode(Node);
      }
    }

    /// <summary>
    /// Disconnect ServerInterface node with subject entry
    /// </summary>
    /// <param name="NodeID"></param>
    public void Private_Disconnect(int NodeID)
    {
			// Entry stays null when the node had no connector, and the dynamic parent's
			// RemoveChildNode receives that null.
			SoftwarePatterns.ISubjectEntry Entry = null;

      if (this.m_ConnectorByNodeID.Contains(NodeID))
      {
        // The connector is removed from both tables and the observer before it is disposed, so no
        // lookup can reach a disposed connector.
        ServerNode_SubjectEntry_Connector Connector = (ServerNode_SubjectEntry_Connector)
          this.m_ConnectorByNodeID[NodeID];
        this.m_ConnectorBySubjectEntry.Remove(Connector.Entry);
        this.m_ConnectorByNodeID.Remove(NodeID);
        this.m_Observer.UnRegister(Connector.Entry);
				Entry = Connector.Entry;
				Connector.Dispose();
      }
      // Runs independently of the connector branch, so a dynamic child that was never connected is
      // still removed from its parent.
      if (this.m_ServerStateNodesByDynamicChildNodes.Contains(NodeID))
      {
				IServerStateNode ParentNode = (IServerStateNode)this.m_ServerStateNodesByDynamicChildNodes[NodeID];

        ParentNode.RemoveChildNode(NodeID, Entry);
        this.m_ServerStateNodesByDynamicChildNodes.Remove(NodeID);
      }
    }

    /// <summary>
    /// Private disconnect function
    /// </summary>
    /// <param name="Entry"></param>
    public void Private_Disconnect(SoftwarePatterns.ISubjectEntry Entry)
    {
      // Unknown entries are ignored. Unlike the NodeID overload, this does not touch the
      // dynamic-child records.
      if (this.m_ConnectorBySubjectEntry.Contains(Entry))
      {
        ServerNode_SubjectEntry_Connector Connector = (ServerNode_SubjectEntry_Connector)this.m_ConnectorBySubjectEntry[Entry];

        this.m_ConnectorBySubjectEntry.Remove(Entry);
        this.m_ConnectorByNodeID.Remove(Connector.NodeID);

        Connector.Dispose();
        this.m_Observer.UnRegister(Entry);
      }
    }

    /// <summary>
    /// Evaluate an COMException.
    /// </summary>
    public string EvaluateAndTraceCOMException(System.Exception ex)
    {
      // Traces ex and returns ex.Message for most exception types. For a COMException it tries
      // m_LCS.LastError instead. If that fails, or for an InvalidCastException, it writes
      // diagnostics, launches the error-report program or the debug log, and may show an error
      // box; failures there end the application.
      SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
      Tracer.Write(ex);

      string ErrorMessage = ex.Message;

      bool bCOMException = ex is System.Runtime.InteropServices.COMException;
      bool bTypeException = ex is System.InvalidCastException;

      if (bCOMException || bTypeException)
      {
        try
        {
          // Throwing here sends InvalidCastException straight into the diagnostic fallback without
          // asking the server for LastError.
          if(bTypeException)
            throw new Exception();

          ErrorMessage = this.m_LCS.LastError;
          Tracer.WriteLine("");
          Tracer.WriteLine("Translated Error to: {0}", ErrorMessage);
        }
        catch
        {
          // Wenn einmal der LCSLIB die Fehlermeldung nicht liefern kann, wird in Zukunft eine default Fehlermeldung
          // generiert. Es wird dann eine log-Datei mit dem aktuellen Status des Instrumentes geschrieben.

          try
          {
            // A failure while saving the subject analysis is only traced, so the report steps
            // below still run.
            System.Xml.XmlDocument SubjectProtocol = SoftwarePatterns.SubjectManager.Analyse();
            SubjectProtocol.Save( CommonDataStructures.AppEnvironment.GetDefaultSubjectAnalyseLogfileName() );
          }
          catch(Exception ex2)
          {
            SoftwarePatterns.DebugTracer Trace = new SoftwarePatterns.DebugTracer();
            Trace.Write(ex2);
            Trace.Trace();
          }

          SoftwarePatterns.DebugTracer Tracer2 = new SoftwarePatterns.DebugTracer();
          Tracer2.WriteLine("Unhandled Exception in HW Server!");
          Tracer2.Trace();

          SoftwarePatterns.DebugSystem.Flush();

          // Start an error report generator who sends the log files to the service
          string ErrorReportProgram = CommonDataStructures.AppEnvironment.GetCreateErrorReportProgramName();
          // If the report program is missing, the debug log file path is handed to Process.Start
          // instead; if that file is missing too, nothing is launched.
          if (System.IO.File.Exists(ErrorReportProgram))
          {
            System.Diagnostics.Process.Start(ErrorReportProgram);
          }
          else
          {
            // Open debug output
            if (System.IO.File.Exists(SoftwarePatterns.DebugSystem.FileName))
            {
              System.Diagnostics.Process.Start(SoftwarePatterns.DebugSystem.FileName);
            }
          }
          try
          {
            // The box appears only if more than 10 seconds passed since m_LastCriticalError;
            // MinValue lets the first occurrence through. Example: 4 seconds since the last one
            // shows nothing.
            TimeSpan m_TimeSpan = DateTime.Now - this.m_LastCriticalError;

            if (m_TimeSpan.TotalSeconds > 10)
            {
              string Hint = "An error occurred please contact your adminstrator.\n\n";
              Hint += "Hardware Server is unavailable\n\n";

              CommonDataStructures.SendMessage_ShowMessageBox message = new CommonDataStructures.SendMessage_ShowMessageBox(Hint,
                "LAS AF - Hardware Server Error",
                CommonDataStructures.MessageNotification.MessageConfirmationAction.OKCancel,
                CommonDataStructures.MessageNotification.MessageIcon.Error);

              CommonDataStructures.MessageNotification.MessageResult Answer  = message.Result;
            }
          }
          catch
          {
            try
            {
              // finally guarantees the abort flag and Application.Exit run even if MessageBox.Show
              // itself throws.
              System.Windows.Forms.MessageBox.Show("Fatal Error","Fatal Error" , System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore ,System.Windows.Forms.MessageBoxIcon.Stop);
            }
            finally
            {
              CommonDataStructures.AppEnvironment.ApplicationAborted = true;
              System.Windows.Forms.Application.Exit();
            }
          }
        }
      }
      // Emits everything written to Tracer, including the translated message when LastError was
      // read.
      Tracer.Trace();
      return ErrorMessage;
    }

    /// <summary>
    /// Send an XML message to the LCSLIB
    /// </summary>
    /// <param name="XMLCommand"></param>
    public bool Private_SendCommand(string XMLCommand)
    {
      // Pending node changes are flushed, waiting up to 10 s, before the command, so the server
      // receives edited values first. A flush timeout is only traced, and the command is still
      // sent.
      SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
      Tracer.WriteLine("Send LCS Command:");
      Tracer.Write(XMLCommand);
      Tracer.Trace();

      Private_Flush(10000);

      try
      {
        this.m_LCS.SendCommand(XMLCommand);
      }
      catch (System.Exception ex)
      {
        // On failure the user sees the evaluated error text, the scan state is reported stopped,
        // and false is returned.
        CommonDataStructures.SendMessage_ShowMessageBox message = new CommonDataStructures.SendMessage_ShowMessageBox( EvaluateAndTraceCOMException(ex),
          ResLibrary.ResObj.Instance.GetString("ID_ServerInterface_MsgBox_HWServerUpdateError"),
          CommonDataStructures.MessageNotification.MessageConfirmationAction.OKCancel,
          CommonDataStructures.MessageNotification.MessageIcon.Information);

        ScanStateChecker.Instance.SendStopped();
        return false;
      }
      return true;
    }

    public bool Private_SendCommand(string XMLCommand, out string Result)
    {
      // Same flow as the one-argument overload, but uses SendCommand2 to return the server's reply
      // in Result.
      SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
      Tracer.WriteLine("Send LCS Command:");
      Tracer.Write(XMLCommand);
      Tracer.Trace();
      Result = "";
      Private_Flush(10000);

      try
      {
        this.m_LCS.SendCommand2(XMLCommand, out Result);
      }
      catch (System.Exception ex)
      {
        CommonDataStructures.SendMessage_ShowMessageBox message = new CommonDataStructures.SendMessage_ShowMessageBox( EvaluateAndTraceCOMException(ex),
          ResLibrary.ResObj.Instance.GetString("ID_ServerInterface_MsgBox_HWServerUpdateError"),
          CommonDataStructures.MessageNotification.MessageConfirmationAction.OKCancel,
          CommonDataStructures.MessageNotification.MessageIcon.Information);

        ScanStateChecker.Instance.SendStopped();
        return false;
      }
      return true;
    }

    /// <param name="NodeID"></param>
    public void OnRegisterServerNodeUpdate(int NodeID)
    {
      // Records a node whose entry changed. Repeated registrations collapse into one key, and
      // ForwardChangedNodes later reads the entry's value at that time.
      if (!this.m_ChangedServerNodes.Contains(NodeID))
        this.m_ChangedServerNodes.Add( NodeID, NodeID );
    }

    /// <summary>
    /// Check if this is a valid config file
    /// </summary>
    private bool CheckValidHWConfigFile(string Name)
    {
      // Comparison is on the lower-cased name, so excluded names match in any case. Example:
      // "Template.LHW" returns false, while "Lab.xlhw" returns true.
      Name = Name.ToLower();

      // exclude some important files
      if (Name.CompareTo("dummy.lhw") == 0)
        return false;

      if (Name.CompareTo("repository.lhw") == 0)
        return false;

      if (Name.CompareTo("template.lhw") == 0)
        return false;

      if (Name.CompareTo("dummy.xlhw") == 0)
        return false;

      if (Name.CompareTo("repository.xlhw") == 0)
        return false;

      if (Name.CompareTo("template.xlhw") == 0)
        return false;
      return true;
    }

    public string GetCalibrationDataPath()
    {
      string strPath = "";
      // Returns "" only if the server leaves the out value unchanged.
      this.TcsLib.GetCalibrationDataPath(out strPath);
      return strPath;
    }
    /// <summary>
    /// Parse the HWTree directory and return all HW Configuration files with the specified extension
    /// </summary>
    private bool AddHWTreeByExtension(ref ArrayList List, ref string Extension)
    {
      // Returns false and leaves List unchanged when the calibration folder does not exist.
      // Otherwise it appends file names without directory, skipping the excluded names.
      string sFilePath = GetCalibrationDataPath();

      // Check if folder is available
      if (!System.IO.Directory.Exists(sFilePath))
        return false;

      foreach ( string file in System.IO.Directory.GetFiles(sFilePath, Extension))
      {
        string Name = System.IO.Path.GetFileName(file);
        if (this.CheckValidHWConfigFile(Name) == true)
          List.Add(Name);
      }
      return true;
    }
    /// <summary>
    /// Parse the Instrument Parameter Settings directories and return all configuration files
    /// </summary>
    public ArrayList GetConfigFileNames()
    {
      // Collects .xlhw files first. If there are none, or the old-tree debug switch is on, the
      // list is cleared and only .lhw files are used, so the two kinds are never mixed. Errors are
      // traced and whatever was collected is returned.
      ArrayList ConfigFiles = new ArrayList();
      string Extension = "*.xlhw";

      try
      {
        AddHWTreeByExtension(ref ConfigFiles, ref Extension);

        // Just in case no new Config file available or Contained on disk
        if ( ( ConfigFiles.Count == 0 ) ||SoftwarePatterns.DebugSwitches.bSupportOldHWTree )
        {
          // Try to seek for old config Files
          ConfigFiles.Clear();
          Extension = "*.lhw";
          AddHWTreeByExtension(ref ConfigFiles, ref Extension);
        }
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write(e);
        Tracer.Trace();
      }
      return ConfigFiles;
    }

    public string GetSettingPath()
    {
      try
      {
        // Path is concatenated without adding a separator, so it must already end in a backslash
        // to yield the sibling "Instrument Parameter Settings" folder. Failures go through
        // EvaluateAndTraceCOMException and give "".
        return this.m_LCS.Path+"..\\Instrument Parameter Settings";
      }
      catch    (Exception ex)
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write(EvaluateAndTraceCOMException(ex));
        Tracer.Trace();
      }
      return "";
    }
    /// <summary>
    /// Parse the Instrument Parameter Settings directories and return all configuration files
    /// </summary>
    public ArrayList GetSettingFileNames(string sDotExtension)
    {
      // sDotExtension includes the dot; for example ".xml" becomes the pattern "*.xml". Returns
      // bare file names, and an empty list when the path is "" or missing.
      ArrayList SettingFiles = new ArrayList();
      try
      {
        string SettingPath = GetSettingPath();

        bool bExist = System.IO.Directory.Exists(SettingPath);

        if (bExist == false)
          return SettingFiles;

        foreach (string file in System.IO.Directory.GetFiles(SettingPath, "*"+sDotExtension))
        {
          string Name = System.IO.Path.GetFileName(file);
          SettingFiles.Add(Name);
        }
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write(e);
        Tracer.Trace();
      }
      return SettingFiles;
    }


    /// <summary>
    /// Parse the spetified directory and return all configuration files
    /// </summary>
    public ArrayList GetSettingFileNames(string path, string sDotExtension)
    {
      // Same as the overload above, but searches the given folder instead of the server's settings
      // folder.
      ArrayList SettingFiles = new ArrayList();
      try
      {
        bool bExist = System.IO.Directory.Exists(path);

        if (bExist == false)
          return SettingFiles;

        foreach (string file in System.IO.Directory.GetFiles(path, "*"+sDotExtension))
        {
          string Name = System.IO.Path.GetFileName(file);
          SettingFiles.Add(Name);
        }
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write(e);
        Tracer.Trace();
      }
      return SettingFiles;
    }


    private void OnUpdateObserver(object sender, System.EventArgs e)
    {
      // The observer callback is the normal trigger for uploading changed entry values.
      ForwardChangedNodes();
    }

    private bool Private_Flush(int millisecondsTimeout)
    {
      // Forwards pending changes first, then waits for the sender thread. On timeout it returns
      // false, but the queued values are still sent later.
      ForwardChangedNodes();
      if (!this.m_EventAllDataSend.WaitOne(millisecondsTimeout,false))
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write("ServerInterface - Flush Timeout!");
        Tracer.Trace();
        return false;
      }
      return true;
    }

    private void ForwardChangedNodes()
    {
      // With nothing changed, m_EventAllDataSend is left alone, so a flush just waits for any
      // batch already in progress.
      if (m_ChangedServerNodes.Count==0)
        return;

      // Swaps in a new table so IDs registered while this batch is built go into the next batch.
      System.Collections.Hashtable WorkHashtable = this.m_ChangedServerNodes;
      this.m_ChangedServerNodes = new Hashtable();

      lock(this)
      {
        // Reset before the values are queued, so a waiting flush cannot see "all sent" until the
        // sender thread finishes this batch.
        this.m_EventAllDataSend.Reset();

        foreach (System.Collections.DictionaryEntry Entry in WorkHashtable)
        {
          int Changed = (int)Entry.Value;

          // The value comes from the entry at forwarding time. Example: a node edited three times
          // before the observer update is sent once, with its latest value.
          ServerNode_SubjectEntry_Connector Forwarder = (ServerNode_SubjectEntry_Connector)this.m_ConnectorByNodeID[Changed];

          TCSLIB.UDT_SERVERNODE_CHANGE Node2Server;
          Node2Server.NodeID   = Forwarder.NodeID;
          Node2Server.Value    = Forwarder.Entry.Get();

          // A value still unsent from an earlier batch for the same node is overwritten, so the
          // server only receives the newest one.
          if ( this.m_NextSendToServerValues.Contains(Forwarder.NodeID) )
            this.m_NextSendToServerValues[Forwarder.NodeID] = Node2Server;
          else
            this.m_NextSendToServerValues.Add(Forwarder.NodeID, Node2Server);
        }
      }

      // Set Event
      this.m_Event.Set();
    }

    private void SendChangendNodesToHWServerThreadProc()
    {
    try
    {
      // Each wake-up takes all queued values at once, sends them, then sets m_EventAllDataSend
      // only if nothing new arrived during the send.
      while (!this.m_bShutdown)
      {
        this.m_Event.WaitOne();
        // Reset right after waking. Values queued after the swap below set the event again, so the
        // next loop pass picks them up.
        this.m_Event.Reset();

        // Dispose sets m_bShutdown before signaling, so the woken thread exits here without
        // sending.
        if (this.m_bShutdown)
          break;

        // Copy relevant data and return them to the
        System.Collections.Hashtable FullSendValues = null;

        lock (this)
        {
          FullSendValues   = this.m_NextSendToServerValues;
          this.m_NextSendToServerValues = new Hashtable();
        }

        if (this.m_bShutdown)
          break;

        SendNodeChangeToServer(FullSendValues);

        lock(this)
        {
          // If values were queued during the send, the event stays reset and m_Event is already
          // set, so the next iteration sends them before "all sent" is signaled.
          if (this.m_NextSendToServerValues.Count == 0)
            this.m_EventAllDataSend.Set();
        }
      }
    }
    catch(ThreadAbortException e)
    {
      // A ThreadAbortException from Dispose's Abort is traced; the runtime rethrows it at the end
      // of this catch, ending the thread.
      SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
      Tracer.Write(e);
      Tracer.Trace();
    }
    }

    private void SendNodeChangeToServer(System.Collections.Hashtable SendValues)
    {
      // Builds an array with a sync entry at index 0, NodeID -1 carrying the event handler's
      // Cookie, followed by all queued changes. Example: 3 queued values give a 4-element array,
      // with changes at indices 1 to 3 in hashtable order.
      if ( SendValues.Count == 0 )
        return;

      System.Array UpdateNodes = null;
      UpdateNodes = Array.CreateInstance(typeof(TCSLIB.UDT_SERVERNODE_CHANGE), SendValues.Count+1);

      // Send a sync event to ensure roundtrip delay
      TCSLIB.UDT_SERVERNODE_CHANGE Entry;
      Entry.NodeID = -1;
      Entry.Value  = this.m_LCSEvent.Cookie;
      UpdateNodes.SetValue(Entry,0);

      int entry = 1;
      foreach(TCSLIB.UDT_SERVERNODE_CHANGE Change in SendValues.Values)
      {
        UpdateNodes.SetValue(Change,entry);
        entry++;
      }

      try
      {
        // Only InvalidCastException is retried, up to 10 attempts in total with a 1 s pause
        // between them; any other exception goes straight to the outer catch. Each failed attempt
        // traces the exception and dumps the affected NodeIDs with entry names and values.
        int RetryCount = 10;
        bool bInvalidCastException = false;
        do
        {
          try
          {
            this.m_LCSServerNodes.ChangeNodes(ref UpdateNodes);
            RetryCount = 0;
            break;
          }
          catch(Exception ex)
          {
            SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
            Tracer.Write(ex);

            // Dump entries
            if (!bInvalidCastException)
            {
              Tracer.WriteLine("Dump changed nodes:");
              foreach (int NodeID in SendValues.Keys)
              {
                ServerNode_SubjectEntry_Connector Forwarder = (ServerNode_SubjectEntry_Connector)this.m_ConnectorByNodeID[NodeID];
                Tracer.WriteLine("ID:" + NodeID + " " + Forwarder.Entry.Name + " = " + Forwarder.Entry.Get());
              }
            }
            else
              Tracer.WriteLine("Retryed");

            Tracer.Trace();

            RetryCount--;
            if (RetryCount == 0 || ex is System.InvalidCastException == false)
              throw;
            System.Threading.Thread.Sleep(1000);
          }
        }
        while (RetryCount>0);

        // Optional debug dump of every sent value after a successful ChangeNodes.
        if (this.__JN_Trace_ServerChnages)
        {
          SoftwarePatterns.DebugTracer DumpTracer = new SoftwarePatterns.DebugTracer();
          DumpTracer.WriteLine("Dump changed nodes:");
          foreach (int NodeID in SendValues.Keys)
          {
            ServerNode_SubjectEntry_Connector Forwarder = (ServerNode_SubjectEntry_Connector)this.m_ConnectorByNodeID[NodeID];
            DumpTracer.WriteLine("ID:" + NodeID + " " + Forwarder.Entry.Name + " = " + Forwarder.Entry.Get());
          }
          DumpTracer.Trace();
        }
      }
      catch(Exception e)
      {
          // Thread aborts propagate instead of being turned into an error box, so Dispose can stop
          // the thread.
          if (e is System.Threading.ThreadAbortException)
            throw;

          // Other failures are shown to the user with the evaluated error text, and the scan state
          // is reported stopped; the unsent values are not requeued.
          new CommonDataStructures.SendMessage_ShowMessageBox( EvaluateAndTraceCOMException(e),
          ResLibrary.ResObj.Instance.GetString("ID_ServerInterface_MsgBox_HWServerUpdateError"),
          CommonDataStructures.MessageNotification.MessageConfirmationAction.OKCancel,
          CommonDataStructures.MessageNotification.MessageIcon.Information);
          ScanStateChecker.Instance.SendStopped();
      }
    }

    private void Private_ShowServer(bool bVisible)
    {
      try
      {
        // The server's Visible property takes 1 for shown and 0 for hidden. Failures are only
        // traced.
        if (bVisible)
        {
          this.m_LCS.Visible = 1;
        }
        else
        {
          this.m_LCS.Visible = 0;
        }
      }
      catch (Exception e)
      {
        SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
        Tracer.Write(e);
        Tracer.Trace();
      }

    }

    #endregion
    #endregion

    #region Common Accessor Members

    /// <summary>
    /// Exposes the server object used for commands; it is null after Dispose.
    /// </summary>
    public TCSLIB.TCS TcsLib
    {
      get
      {
        return this.m_LCS;
      }
    }
    #endregion 


    /// <summary>
    /// Returns the last synchronous server message, or "" if none has arrived.
    /// </summary>
    public string GetCurMessage
    {
      get{	return m_sSyncMessage;}
    }

    #region Server Members

    /// <summary>
    /// Dispose Handler
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // SuppressFinalize stops the finalizer from running Dispose(false) later.
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      // Order matters: the observer and post-message subscriptions are dropped first, so no new
      // work reaches this object. Then the event source is disposed, the sender thread is stopped,
      // and the server object is released last.
      if (disposing)
      {
        // Free managed resources
        if (this.m_Observer != null)
          ((IDisposable)this.m_Observer).Dispose();

        // Removing a new delegate with the same target and method detaches the handler added in
        // the constructor.
        CommonDataStructures.PostMessage_ChangeUserPath.GetHandler().Event -= new SoftwarePatterns.PostMessageChangeHandler( this.UserPathChanged );
        PostMessage_ServerMessage.GetHandler().Event -= new SoftwarePatterns.PostMessageChangeHandler(this.OnDecoupledChange);
        if (this.m_LCSEvent != null)
          this.m_LCSEvent.Dispose();
        this.m_LCSEvent = null;

        this.m_bShutdown = true;
        // Signaling after m_bShutdown is set wakes the sender thread, which then sees the flag and
        // exits.
        this.m_Event.Set();

        // Gives the sender thread 3 seconds to leave, for example while a ChangeNodes retry is
        // sleeping, before aborting it.
        if (!this.m_Thread.Join(3000))
          this.m_Thread.Abort();

        this.m_LCSServerNodes = null;

        // help for COM cleanup, decrease ref count. A server object that is no COM object (the
        // simulated server) has no runtime wrapper to release.
        if (m_LCS != null && System.Runtime.InteropServices.Marshal.IsComObject(this.m_LCS))
        {
          // FinalReleaseComObject drops all runtime references to the server object; a non-zero
          // result is reported by the assert.
          int __iRef = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(this.m_LCS);
          SoftwarePatterns.TraceHelper.Assert( __iRef == 0,  "Marshal.ReleaseComObject returns not zero !!!");
        }
        this.m_LCS = null;

      }
    }

    /// <summary>
    /// The server object used for commands, LastError, Path and Visible; m_LCSFromFind and
    /// m_LCSFromCreate hold objects found in the ROT or created directly.
    /// </summary>
    private TCSLIB.TCS                    m_LCS;
    private TCSLIB.TCS m_LCSFromFind;
    private TCSLIB.TCS m_LCSFromCreate;
    private TCSLIB.ServerNodes m_LCSServerNodes;
    /// <summary>
    /// Its Cookie is sent as the value of the NodeID -1 sync entry at the start of each upload
    /// batch.
    /// </summary>
    private ServerEventHandler m_LCSEvent;

    /// <summary>
    /// Subject observer stuff
    /// </summary>
    private SoftwarePatterns.IObserver m_Observer;

    /// <summary>
    /// Server Node to subject entry connector
    /// </summary>
    private System.Collections.Hashtable m_ConnectorByNodeID;
    /// <summary>
    /// Reverse of m_ConnectorByNodeID; both tables are always updated together in Connect and
    /// Disconnect.
    /// </summary>
    private System.Collections.Hashtable m_ConnectorBySubjectEntry;

    /// <summary>
    /// Changed NodeIDs, stored as both key and value, waiting for ForwardChangedNodes.
    /// </summary>
    private System.Collections.Hashtable m_ChangedServerNodes;


    /// <summary>
    /// Monitors message thread
    /// </summary>
    private bool                          m_bMessageDelivery;
    /// <summary>
    /// Receives synchronous server messages; null means they are only traced and answered with 0.
    /// </summary>
    private ShowMessageDelegate           m_ShowMessageDelegate;

    private System.Threading.Thread m_Thread;
    /// <summary>
    /// Set only by Dispose; the sender thread checks it after each wake-up and after taking a
    /// batch.
    /// </summary>
    private bool                            m_bShutdown = false;

    private bool __bTest = false;


    /// <summary>
    /// Starts empty so GetCurMessage never returns null.
    /// </summary>
    private string m_sSyncMessage ="";

    /// <summary>
    /// Time when process was aborted because of an critical error
    /// </summary>
    private System.DateTime m_LastCriticalError = System.DateTime.MinValue;

    #endregion
    #region Debug stuff
    /// <summary>
    /// When true, SendNodeChangeToServer dumps every successfully sent value.
    /// </summary>
    private bool __JN_Trace_ServerChnages = false;

    #endregion
  }

}
