/*
 * Builds a client-side tree of named value entries that mirrors a server's node tree, and binds
 * each entry to the server node of the same name. Each subclass declares in its constructor the
 * named entries it expects. It may also declare one child name that can appear any number of
 * times, with a factory that builds those children. ParseAndConnectNode then walks a server node's
 * children by name: declared entries go to ServerInterface.Connect, declared child state nodes
 * recurse, and repeating children are created, parsed and attached as they are met. The result is
 * true only when every server child found a partner and every declared name was supplied; each
 * mismatch is written to the debug trace rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SoftwarePatterns;
using CommonDataStructures;
using ResLibrary;

namespace HWServerConnection
{
    /// <summary>
    /// Base for every mirrored node. A subclass only declares its entries and, when it has a
    /// repeating child name, overrides CreateDynamicChildNode to build those children.
    /// </summary>
    public class ServerStateNode : SubjectNodeArray, IServerStateNode
    {
        /// <summary>
        /// Name of the one server child that may repeat. Each match creates a new child through
        /// CreateDynamicChildNode. Null means the node has no repeating children.
        /// </summary>
        private string m_ChildrenTypeName;
        /// <summary>
        /// Name given to the constructor and returned by GetServerNodeName; a parent registers this
        /// node under that name.
        /// </summary>
        private string m_ServerStateNodeName;
        /// <summary>
        /// Zero until the first parse, which copies the server node's ID; later parses keep the
        /// first value. RemoveChildNode matches children on it.
        /// </summary>
        private int m_ServerNodeID;
        /// <summary>
        /// Declared names still waiting for a server child, each mapped to an ISubjectEntry or an
        /// IServerStateNode. Parsing removes each name as it is matched, so whatever remains
        /// afterwards is what the server did not provide.
        /// </summary>
        private Hashtable m_Connections = new Hashtable();
        // The names to connect as first declared; a parse after DeInit and Init starts from them again.
        private Hashtable m_AllConnections;
        
        public int ServerNodeID { get { return m_ServerNodeID; } } 

        /// <summary>
        /// Protected, so only subclasses build nodes; the same name goes to the base node and to
        /// m_ServerStateNodeName.
        /// </summary>
        protected ServerStateNode(string name)
            : base(name)
        {
            m_ServerStateNodeName = name;
        }

        public string GetServerNodeName()
        {
            return m_ServerStateNodeName;
        }

        private bool CheckNewName(string Name)
        {
            bool E = true;
            if (Name == null || m_ServerNodeID != 0)
                E = false;
            else
            {
                E &= (Name.Length > 0);
                E &= !m_Connections.Contains(Name);
                if (m_ChildrenTypeName != null)
                    E &= (!m_ChildrenTypeName.Equals(Name));
            }
            return true;
        }

        /// <summary>
        /// Uses as rather than a cast, so a child of another type yields null instead of throwing.
        /// </summary>
        public ServerStateNode this[int index]
        {
            get
            {
                return m_SubjectNodes[index] as ServerStateNode;
            }
        }

        /// <summary>
        /// Creates the entry in the inherited subject and registers it under Name, so that
        /// ParseAndConnectNode binds it to the server child of that name. Call it from a
        /// constructor, before the first parse, because the first parse snapshots this table.
        /// Hashtable.Add throws when Name is already present.
        /// </summary>
        protected ITSubjectEntry<Type> CreateConnectedEntry<Type>(string Name, Type InitalValue)
        {
            if (!CheckNewName(Name))
                return null;

            ITSubjectEntry<Type> E = m_Subject.CreateEntry<Type>(Name, InitalValue);
            m_Connections.Add(Name, E);
            return E;
        }

        /// <summary>
        /// Registers a fixed child state node under its own server name. During parsing, the server
        /// child with that name is handed to the child's ParseAndConnectNode.
        /// </summary>
        protected void CreateChildConnection(IServerStateNode ChildStateNode)
        {
            string name = ChildStateNode.GetServerNodeName();
            if (!CheckNewName(name))
                return;

            m_Connections.Add(name, ChildStateNode);
        }

        /// <summary>
        /// Sets the repeating child name only once; a later call returns early, so a node has at
        /// most one repeating child type. The name is kept out of m_Connections, so it is never
        /// reported as missing when the server has no such children.
        /// </summary>
        protected void CreateDynamicChildrenConnection(string Name)
        {
            if (m_ChildrenTypeName != null)
                return;

            if (!CheckNewName(Name))
                return;

            m_ChildrenTypeName = Name;
        }

        /// <summary>
        /// Binds this node and its subtree to Node. Node's children are fetched by ID through
        /// ServerInterface and matched by name. The result is the AND of every step, so one failure
        /// anywhere below makes the call return false while the rest still connects.
        /// </summary>
        public bool ParseAndConnectNode(ServerNode Node)
        {
            bool success = true;

            // Only the first server node's ID is kept; later parses with another node leave it
            // unchanged.
            if (m_ServerNodeID == 0)
            {
                m_ServerNodeID = Node.NodeID;
            }

            // On the first call this snapshots the declared names. Later calls restore that
            // snapshot, because the previous parse emptied m_Connections, and then call Clear so
            // the children built last time are not added a second time.
            if (m_AllConnections == null)
            {
                m_AllConnections = (Hashtable)m_Connections.Clone();
            }
            else
            {
                m_Connections = (Hashtable)m_AllConnections.Clone();
                Clear();
            }

            // Registered before the children are walked, and only for nodes that have a repeating
            // child name.
            if (m_ChildrenTypeName != null)
            {
                ServerInterface.RegisterStateNodeWithDynamicChildNodes(Node, this);
            }

            foreach(int ID in Node.ChildIDs)
            {
                ServerNode currentNode = ServerInterface.GetServerNode(ID);
                // A child without a name cannot be matched. It is traced together with its parent
                // and counted as a failure, and the loop goes on.
                if (currentNode.Name == null)
                {
                    DebugSystem.Trace("Server Node "+ID.ToString()+" not valid!!");
                    DebugSystem.Trace("Parent: {0}", Node.Name);
                    success = false;
                    continue;
                }

                if (m_Connections.Contains(currentNode.Name))
                {
                    object esn = m_Connections[currentNode.Name];
                    // The name is removed before connecting, so a second server child with the
                    // same name falls through to the not-connected trace. Example: two children
                    // named Frequency give one connection and one failure.
                    m_Connections.Remove(currentNode.Name);

                    if (esn is ISubjectEntry)
                    {
                        ServerInterface.Connect(currentNode, (ISubjectEntry)esn);
                        continue;
                    }

                    // An object that is neither an entry nor a state node is dropped without
                    // changing success.
                    if (esn is IServerStateNode)
                    {
                        IServerStateNode isn = (IServerStateNode)esn;
                        success &= isn.ParseAndConnectNode(currentNode);
                    }
                    continue;
                }
                else if (currentNode.Name.Length > 0 && currentNode.Name == m_ChildrenTypeName)
                {
                    // A server child whose name equals the repeating child name gets its own new
                    // child node each time it appears. The Length check keeps an empty name from
                    // ever matching.
                    success &= AddNewChildNode(currentNode);
                    continue;
                }

                // The name is neither declared nor repeating, so it is reported with its
                // parent/child path and counted as a failure.
                DebugSystem.Trace("Server Node " + Node.Name + "/" + currentNode.Name + " not connected!!");
                success = false;
            }

            // Leftover names are declared entries or child nodes that no server child supplied;
            // they are listed together in one trace block.
            if (m_Connections.Count > 0)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.WriteLine("Client Node: " + Node.Name + ". These nodes are not not connected:");
                foreach (DictionaryEntry each in m_Connections)
                    tracer.WriteLine(each.Key.ToString());
                tracer.Trace();
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Returns false without adding anything when the name differs or the factory returns null,
        /// which is what the base factory does. Otherwise the new child is attached even if its own
        /// parse fails; only the return value carries that failure.
        /// </summary>
        public bool AddNewChildNode(ServerNode ChildNode)
        {
            if (ChildNode.Name != m_ChildrenTypeName)
                return false;

            ServerStateNode NewContentNode = CreateDynamicChildNode();
            if (NewContentNode == null)
                return false;

            // Parsing before AddNode means the child is already bound, with its ServerNodeID set,
            // by the time it joins the list.
            bool success = NewContentNode.ParseAndConnectNode(ChildNode);

            AddNode(NewContentNode);
            // Registered after the child is in the list, tying this server child to this parent in
            // ServerInterface.
            ServerInterface.RegisterDynamicChildNode(ChildNode, this);

            return success;
        }

        /// <summary>
        /// Removes the first child whose ServerNodeID equals NodeID. An unknown ID changes nothing.
        /// Returning straight after RemoveNode means the loop never continues over the changed
        /// list.
        /// </summary>
        public void RemoveChildNode(int NodeID, ISubjectEntry Entry)
        {
            foreach(ServerStateNode node in this)
            {
                if (node.ServerNodeID == NodeID)
                {
                    RemoveNode(node);
                    return;
                }
            }
        }

        /// <summary>
        /// Factory for repeating children. The base returns null, so AddNewChildNode fails for a
        /// subclass that sets a repeating name without overriding this.
        /// </summary>
        public virtual ServerStateNode CreateDynamicChildNode()
        {
            return null;
        }
    }

    /// <summary>
    /// Leaf node with five fixed entries and no repeating children. Each string passed to
    /// CreateConnectedEntry must equal the server child's name, or the parse reports it as missing.
    /// </summary>
    public class ServerStateNode_WaterPump : ServerStateNode
    {
        public ITSubjectEntryReadOnly<bool> CanDo;
        public ITSubjectEntry<int> Frequency;
        public ITSubjectEntry<string> Frequency_Unit;
        public ITSubjectEntry<double> Amplitude;
        public ITSubjectEntry<string> Amplitude_Unit;

        public static string StaticNodeName { get { return "WaterPump"; } }
        /// <summary>
        /// The entries are created in the constructor, before any parse takes the snapshot of
        /// declared names.
        /// </summary>
        public ServerStateNode_WaterPump()
            : base(StaticNodeName)
        {
            CanDo = CreateConnectedEntry<bool>("CanDo", false);
            Frequency = CreateConnectedEntry<int>("Frequency", 0);
            Frequency_Unit = CreateConnectedEntry<string>("Frequency_Unit", "");
            Amplitude = CreateConnectedEntry<double>("Amplitude", 0);
            Amplitude_Unit = CreateConnectedEntry<string>("Amplitude_Unit", "");
        }
    }
    
    /// <summary>
    /// Built by ServerStateNode_Test for each server child named Test_Entry.
    /// </summary>
    public class ServerStateNode_TestEntry : ServerStateNode
    {
        /// <summary>
        /// These fields are typed as read-only entries, so callers see only that interface on the
        /// entry that CreateConnectedEntry returns.
        /// </summary>
        public ITSubjectEntryReadOnly<int> Lala1;
        public ITSubjectEntryReadOnly<int> Lala2;

        /// <summary>
        /// Must match the repeating name that ServerStateNode_Test reads from this property.
        /// </summary>
        public static string StaticNodeName { get { return "Test_Entry"; } }
        public ServerStateNode_TestEntry()
            : base(StaticNodeName)
        {
            Lala1 = CreateConnectedEntry<int>("Lala1", 0);
            Lala2 = CreateConnectedEntry<int>("Lala2", 0);
        }
    }
    
    /// <summary>
    /// Node with twelve fixed entries plus any number of Test_Entry children.
    /// </summary>
    public class ServerStateNode_Test : ServerStateNode
    {
        public ITSubjectEntry<double> TestDouble1ID;
        public ITSubjectEntry<double> TestDouble2ID;
        public ITSubjectEntry<double> TestDouble3ID;

        public ITSubjectEntry<int> TestInt1ID;
        public ITSubjectEntry<int> TestInt2ID;
        public ITSubjectEntry<int> TestInt3ID;

        public ITSubjectEntryReadOnly<string> NameTestDouble1ID;
        public ITSubjectEntryReadOnly<string> NameTestDouble2ID;
        public ITSubjectEntryReadOnly<string> NameTestDouble3ID;
        public ITSubjectEntryReadOnly<string> NameTestInt1ID;
        public ITSubjectEntryReadOnly<string> NameTestInt2ID;
        public ITSubjectEntryReadOnly<string> NameTestInt3ID;

        public static string StaticNodeName { get { return "Test"; } }
        public ServerStateNode_Test()
            : base(StaticNodeName)
        {

            TestDouble1ID = CreateConnectedEntry<double>("TestDouble1ID", 0);
            TestDouble2ID = CreateConnectedEntry<double>("TestDouble2ID", 0);
            TestDouble3ID = CreateConnectedEntry<double>("TestDouble3ID", 0);

            TestInt1ID = CreateConnectedEntry<int>("TestInt1ID", 0);
            TestInt2ID = CreateConnectedEntry<int>("TestInt2ID", 0);
            TestInt3ID = CreateConnectedEntry<int>("TestInt3ID", 0);

            NameTestDouble1ID = CreateConnectedEntry<string>("NameTestDouble1ID", "");
            NameTestDouble2ID = CreateConnectedEntry<string>("NameTestDouble2ID", "");
            NameTestDouble3ID = CreateConnectedEntry<string>("NameTestDouble3ID", "");
            NameTestInt1ID = CreateConnectedEntry<string>("NameTestInt1ID", "");
            NameTestInt2ID = CreateConnectedEntry<string>("NameTestInt2ID", "");
            NameTestInt3ID = CreateConnectedEntry<string>("NameTestInt3ID", "");

            // Every server child named Test_Entry becomes a ServerStateNode_TestEntry through the
            // override below.
            CreateDynamicChildrenConnection(ServerStateNode_TestEntry.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_TestEntry();
        }
    }
    
    /// <summary>
    /// Built for each DAQChannel child of a DAQConfiguration node.
    /// </summary>
    public class ServerStateNode_DAQChannel : ServerStateNode
    {
        public ITSubjectEntry<bool> IsActive;

        public ITSubjectEntry<double> VoltageMin;
        public ITSubjectEntry<double> VoltageMax;
        public ITSubjectEntryReadOnly<int> Channel;
        public ITSubjectEntryReadOnly<string> TerminalName;
        public ITSubjectEntry<string> UserDefName;
        public ITSubjectEntry<UInt32> UserDefColor;

        public static string StaticNodeName { get { return "DAQChannel"; } }
        public ServerStateNode_DAQChannel()
            : base(StaticNodeName)
        {
            // These calls come in a different order from the field declarations above. Order does
            // not matter for binding, which looks names up in the hashtable.
            VoltageMin = CreateConnectedEntry<double>("VoltageMin", 0);
            VoltageMax = CreateConnectedEntry<double>("VoltageMax", 0);
            IsActive = CreateConnectedEntry<bool>("IsActive", false);
            Channel = CreateConnectedEntry<int>("Channel", 0);
            TerminalName = CreateConnectedEntry<string>("TerminalName", "");
            UserDefName = CreateConnectedEntry<string>("UserDefName", "");
            UserDefColor = CreateConnectedEntry<UInt32>("UserDefColor", 0);
        }
    }
    
    /// <summary>
    /// Configuration node with nine fixed entries plus any number of DAQChannel children.
    /// </summary>
    public class ServerStateNode_DAQConfiguration : ServerStateNode
    {
        public ITSubjectEntryReadOnly<bool> CanDoDAQ;
        public ITSubjectEntryReadOnly<bool> CanDoActivateChannel;
        public ITSubjectEntryReadOnly<double> VoltageMin;
        public ITSubjectEntryReadOnly<double> VoltageMax;
        public ITSubjectEntryReadOnly<double> SampleRateMin;
        public ITSubjectEntryReadOnly<double> SampleRateMax;
        public ITSubjectEntryReadOnly<int> CurrentMaxChannelCount;
        public ITSubjectEntryReadOnly<double> CurrentMaxSampleRate;
        public ITSubjectEntry<double> CurrentSampleRate;

        public static string StaticNodeName { get { return "DAQConfiguration"; } }
        public ServerStateNode_DAQConfiguration()
            : base(StaticNodeName)
        {
            CanDoDAQ = CreateConnectedEntry<bool>("CanDoDAQ", false);
            CanDoActivateChannel = CreateConnectedEntry<bool>("CanDoActivateChannel", false);
            VoltageMin = CreateConnectedEntry<double>("VoltageMin", 0);
            VoltageMax = CreateConnectedEntry<double>("VoltageMax", 0);
            SampleRateMin = CreateConnectedEntry<double>("SampleRateMin", 0);
            SampleRateMax = CreateConnectedEntry<double>("SampleRateMax", 0);
            CurrentMaxSampleRate = CreateConnectedEntry<double>("CurrentMaxSampleRate", 0);
            CurrentSampleRate = CreateConnectedEntry<double>("CurrentSampleRate", 0);
            CurrentMaxChannelCount = CreateConnectedEntry<int>("CurrentMaxChannelCount", 0);

            // The repeating name is taken from the child class's property, so it stays equal to
            // what the factory below builds.
            CreateDynamicChildrenConnection(ServerStateNode_DAQChannel.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_DAQChannel();
        }
    }
    
    /// <summary>
    /// Setting node with Name and SettingID entries. It is used directly as a repeating child and
    /// as a base under another node name.
    /// </summary>
    public class ServerStateNode_ATL_SettingInfo : ServerStateNode
    {
        public ITSubjectEntryReadOnly<string> Name;
        public ITSubjectEntryReadOnly<UInt32> SettingID;

        public static string StaticNodeName { get { return "SettingInfo"; } }

        /// <summary>
        /// Shared by both constructors, so a subclass created under another server name still gets
        /// the same two entries.
        /// </summary>
        void Init()
        {
            Name = CreateConnectedEntry<string>("Name", "");
            SettingID = CreateConnectedEntry<UInt32>("SettingID", 0);
        }

        public ServerStateNode_ATL_SettingInfo()
            : base(StaticNodeName)
        {
            Init();
        }
        /// <summary>
        /// Lets a subclass pass its own node name; ServerStateNode_ATL_CurrentSetting does this.
        /// </summary>
        public ServerStateNode_ATL_SettingInfo(string Name)
            : base(Name)
        {
            Init();
        }
    }
    
    /// <summary>
    /// Holds the SettingInfo entries under the name CurrentSetting, adds MultiSettingActive, and
    /// has repeating SettingInfo children.
    /// </summary>
    public class ServerStateNode_ATL_CurrentSetting : ServerStateNode_ATL_SettingInfo
    {
        public ITSubjectEntryReadOnly<bool> MultiSettingActive;

        /// <summary>
        /// new hides the base property. Inside this class the unqualified StaticNodeName, including
        /// the one passed to base, resolves to CurrentSetting.
        /// </summary>
        public static new string StaticNodeName { get { return "CurrentSetting"; } }
        public ServerStateNode_ATL_CurrentSetting()
            : base(StaticNodeName)
        {
            MultiSettingActive = CreateConnectedEntry<bool>("MultiSettingActive", false);

            // Qualified so that it reaches the hidden base name SettingInfo rather than
            // CurrentSetting.
            CreateDynamicChildrenConnection(ServerStateNode_ATL_SettingInfo.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_ATL_SettingInfo();
        }
    }
    
    /// <summary>
    /// Block node with five entries. Like SettingInfo, it can be built under another name by a
    /// subclass.
    /// </summary>
    public class ServerStateNode_ATL_BlockInfo : ServerStateNode
    {
        public ITSubjectEntry<string> Name;
        public ITSubjectEntryReadOnly<UInt32> BlockID;
        public ITSubjectEntryReadOnly<int> Type;
        public ITSubjectEntryReadOnly<bool> IsVisible;
        public ITSubjectEntryReadOnly<bool> ContainsCameraSetting;

        public static string StaticNodeName { get { return "BlockInfo"; } }

        /// <summary>
        /// Type values of the photostimulation arena blocks, numbered after the
        /// TCSLIB.EATLBlockType values.
        /// </summary>
        public enum EMirandaType
        {
            /// <summary>
            /// Starts at 16.
            /// </summary>
            MIRANDA_TYPE_Arena = 16,
            /// <summary>
            /// Implicitly 17, one above the member before it.
            /// </summary>
            MIRANDA_TYPE_Pre_Arena
        }

        void Init()
        {
            Name = CreateConnectedEntry<string>("Name", "");
            BlockID = CreateConnectedEntry<UInt32>("BlockID", 0);
            Type = CreateConnectedEntry<int>("Type", 0);
            IsVisible = CreateConnectedEntry<bool>("IsVisible", false);
            ContainsCameraSetting = CreateConnectedEntry<bool>("ContainsCameraSetting", false);
        }

        public ServerStateNode_ATL_BlockInfo()
            : base(StaticNodeName)
        {
            Init();
        }
        public ServerStateNode_ATL_BlockInfo(string Name)
            : base(Name)
        {
            Init();
        }
        /// <summary>
        /// Returns the current value of the Name entry, so the node displays as its block name.
        /// </summary>
        public override string ToString()
        {
            return Name.Value;
        }
    }
    
    /// <summary>
    /// Block node under the name CurrentBlock that logs changes and has repeating SettingInfo
    /// children.
    /// </summary>
    public class ServerStateNode_ATL_CurrentBlock : ServerStateNode_ATL_BlockInfo
    {
        public static new string StaticNodeName { get { return "CurrentBlock"; } }
        public ServerStateNode_ATL_CurrentBlock()
            : base(StaticNodeName)
        {
            // Base constructors run first, so the inherited entries already exist here. Change
            // logging is turned on only for this subclass, not for plain BlockInfo nodes.
            Name.TraceChangesInLogFile = true;
            BlockID.TraceChangesInLogFile = true;
            Type.TraceChangesInLogFile = true;
            IsVisible.TraceChangesInLogFile = true;
            ContainsCameraSetting.TraceChangesInLogFile = true;

            // Children named SettingInfo become ServerStateNode_ATL_SettingInfo nodes through the
            // override below.
            CreateDynamicChildrenConnection(ServerStateNode_ATL_SettingInfo.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_ATL_SettingInfo();
        }
    }
    
    /// <summary>
    /// It has no fixed entries, so m_Connections starts empty and the leftover check cannot fail.
    /// Every BlockInfo server child becomes a ServerStateNode_ATL_BlockInfo, and any other child is
    /// traced as not connected.
    /// </summary>
    public class ServerStateNode_ATL_BlockList : ServerStateNode
    {
        public static string StaticNodeName { get { return "BlockList"; } }
        public ServerStateNode_ATL_BlockList()
            : base(StaticNodeName)
        {
            CreateDynamicChildrenConnection(ServerStateNode_ATL_BlockInfo.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_ATL_BlockInfo();
        }
    }
    
    /// <summary>
    /// Extends BlockInfo, whose five entries come from the base Init, so one node carries those
    /// plus the loop, AF and trigger entries below.
    /// </summary>
    public class ServerStateNode_ATL_SequenceBlockInfo : ServerStateNode_ATL_BlockInfo
    {
        public ITSubjectEntryReadOnly<UInt32> ElementID;
        public ITSubjectEntryReadOnly<UInt32> LoopToNextElementID;
        public ITSubjectEntryReadOnly<int> LoopCount;
        public ITSubjectEntryReadOnly<int> RemainingLoopCount;
        public ITSubjectEntryReadOnly<bool> LoopRunning;
        public ITSubjectEntry<double> PauseTime;
        public ITSubjectEntry<double> CalibrationAlignmentType;
        public ITSubjectEntry<bool> IsAutoFocusOnStart;
        public ITSubjectEntry<int> AF_DALNELIO_Mode;
        public ITSubjectEntry<double> AF_Offset;
        public ITSubjectEntry<UInt32> AF_LinkBlockID;

        public ITSubjectEntryReadOnly<bool> CanDoTrigger;
        public ITSubjectEntryReadOnly<int> TriggerInMode;
        public ITSubjectEntryReadOnly<int> TriggerOutMode;
        public ITSubjectEntryReadOnly<double> WaitTimeBeforeDelayTriggerOut;

        /// <summary>
        /// Each trigger group uses the same base name plus the suffixes _Description,
        /// _RecordInEventList and _ShowInGraph. The server must supply every one of them, or the
        /// parse lists the missing names.
        /// </summary>
        public ITSubjectEntryReadOnly<int> OutTriggerOnDelay;
        public ITSubjectEntryReadOnly<string> OutTriggerOnDelay_Description;
        public ITSubjectEntryReadOnly<bool> OutTriggerOnDelay_RecordInEventList;
        public ITSubjectEntryReadOnly<bool> OutTriggerOnDelay_ShowInGraph;

        public ITSubjectEntryReadOnly<int> OutTriggerOnStart;
        public ITSubjectEntryReadOnly<string> OutTriggerOnStart_Description;
        public ITSubjectEntryReadOnly<bool> OutTriggerOnStart_RecordInEventList;
        public ITSubjectEntryReadOnly<bool> OutTriggerOnStart_ShowInGraph;

        public ITSubjectEntryReadOnly<int> TriggerIn;
        public ITSubjectEntryReadOnly<string> TriggerIn_Description;
        public ITSubjectEntryReadOnly<bool> TriggerIn_RecordInEventList;
        public ITSubjectEntryReadOnly<bool> TriggerIn_ShowInGraph;

        public ITSubjectEntryReadOnly<int> TriggerOut;
        public ITSubjectEntryReadOnly<string> TriggerOut_Description;
        public ITSubjectEntryReadOnly<bool> TriggerOut_RecordInEventList;
        public ITSubjectEntryReadOnly<bool> TriggerOut_ShowInGraph;

        public ITSubjectEntryReadOnly<int> OutTriggerOnEnd;
        public ITSubjectEntryReadOnly<string> OutTriggerOnEnd_Description;
        public ITSubjectEntryReadOnly<bool> OutTriggerOnEnd_RecordInEventList;
        public ITSubjectEntryReadOnly<bool> OutTriggerOnEnd_ShowInGraph;

        public ITSubjectEntryReadOnly<bool> CanDoFrameSyncTriggerIn;
        public ITSubjectEntry<int> SyncTriggerInCycle;
        public ITSubjectEntry<int> SyncTriggerInStartOffset;
        public ITSubjectEntry<int> SyncTriggerInPulseCount;

        public ITSubjectEntryReadOnly<bool> CanDoFrameSyncTriggerOut;
        public ITSubjectEntry<int> SyncTriggerOutCycle;
        public ITSubjectEntry<int> SyncTriggerOutStartOffset;
        public ITSubjectEntry<int> SyncTriggerOutPulseCount;
        public ITSubjectEntry<UInt32> SyncTriggerOutStartLine;
        public ITSubjectEntry<UInt32> SyncTriggerOutDurationInLines;

        public static new string StaticNodeName { get { return "SequenceBlockInfo"; } }
        public ServerStateNode_ATL_SequenceBlockInfo()
            : base(StaticNodeName)
        {
            ElementID = CreateConnectedEntry<UInt32>("ElementID", 0);
            LoopToNextElementID = CreateConnectedEntry<UInt32>("LoopToNextElementID", 0);
            LoopCount = CreateConnectedEntry<int>("LoopCount", 0);
            RemainingLoopCount = CreateConnectedEntry<int>("RemainingLoopCount", 0);
            LoopRunning = CreateConnectedEntry<bool>("LoopRunning", false);
            PauseTime = CreateConnectedEntry<double>("PauseTime", 0);

            CanDoTrigger = CreateConnectedEntry<bool>("CanDoTrigger", false);

            IsAutoFocusOnStart = CreateConnectedEntry<bool>("IsAutoFocusOnStart", false);
            AF_Offset = CreateConnectedEntry<double>("AF_Offset", 0.0);
            AF_DALNELIO_Mode = CreateConnectedEntry<int>("AF_DALNELIO_Mode", 0);
            AF_LinkBlockID = CreateConnectedEntry<UInt32>("AF_LinkBlockID", 0);


            TriggerInMode = CreateConnectedEntry<int>("TriggerInMode", 0);
            TriggerOutMode = CreateConnectedEntry<int>("TriggerOutMode", 0);
            WaitTimeBeforeDelayTriggerOut = CreateConnectedEntry<double>("WaitTimeBeforeDelayTriggerOut", 0.0);

            OutTriggerOnStart = CreateConnectedEntry<int>("OutTriggerOnStart", 0);
            OutTriggerOnStart_Description = CreateConnectedEntry<string>("OutTriggerOnStart_Description", "");
            // These flags start as true, unlike the other boolean entries here.
            OutTriggerOnStart_RecordInEventList = CreateConnectedEntry<bool>("OutTriggerOnStart_RecordInEventList", true);
            OutTriggerOnStart_ShowInGraph = CreateConnectedEntry<bool>("OutTriggerOnStart_ShowInGraph", true);

            OutTriggerOnEnd = CreateConnectedEntry<int>("OutTriggerOnEnd", 0);
            OutTriggerOnEnd_Description = CreateConnectedEntry<string>("OutTriggerOnEnd_Description", "");
            OutTriggerOnEnd_RecordInEventList = CreateConnectedEntry<bool>("OutTriggerOnEnd_RecordInEventList", true);
            OutTriggerOnEnd_ShowInGraph = CreateConnectedEntry<bool>("OutTriggerOnEnd_ShowInGraph", true);

            TriggerIn = CreateConnectedEntry<int>("TriggerIn", 0);
            TriggerIn_Description = CreateConnectedEntry<string>("TriggerIn_Description", "");
            TriggerIn_RecordInEventList = CreateConnectedEntry<bool>("TriggerIn_RecordInEventList", true);
            TriggerIn_ShowInGraph = CreateConnectedEntry<bool>("TriggerIn_ShowInGraph", true);

            TriggerOut = CreateConnectedEntry<int>("TriggerOut", 0);
            TriggerOut_Description = CreateConnectedEntry<string>("TriggerOut_Description", "");
            TriggerOut_RecordInEventList = CreateConnectedEntry<bool>("TriggerOut_RecordInEventList", true);
            TriggerOut_ShowInGraph = CreateConnectedEntry<bool>("TriggerOut_ShowInGraph", true);

            OutTriggerOnDelay = CreateConnectedEntry<int>("OutTriggerOnDelay", 0);
            OutTriggerOnDelay_Description = CreateConnectedEntry<string>("OutTriggerOnDelay_Description", "");
            OutTriggerOnDelay_RecordInEventList = CreateConnectedEntry<bool>("OutTriggerOnDelay_RecordInEventList", true);
            OutTriggerOnDelay_ShowInGraph = CreateConnectedEntry<bool>("OutTriggerOnDelay_ShowInGraph", true);


            CanDoFrameSyncTriggerIn = CreateConnectedEntry<bool>("CanDoFrameSyncTriggerIn", false);
            SyncTriggerInCycle = CreateConnectedEntry<int>("SyncTriggerInCycle", 0);
            SyncTriggerInStartOffset = CreateConnectedEntry<int>("SyncTriggerInStartOffset", 0);
            // The pulse counts start at -1 and the output duration at 1, not 0.
            SyncTriggerInPulseCount = CreateConnectedEntry<int>("SyncTriggerInPulseCount", -1);

            CanDoFrameSyncTriggerOut = CreateConnectedEntry<bool>("CanDoFrameSyncTriggerOut", false);

            SyncTriggerOutCycle = CreateConnectedEntry<int>("SyncTriggerOutCycle", 0);
            SyncTriggerOutStartOffset = CreateConnectedEntry<int>("SyncTriggerOutStartOffset", 0);
            SyncTriggerOutPulseCount = CreateConnectedEntry<int>("SyncTriggerOutPulseCount", -1);
            SyncTriggerOutStartLine = CreateConnectedEntry<UInt32>("SyncTriggerOutStartLine", (uint)0);
            SyncTriggerOutDurationInLines = CreateConnectedEntry<UInt32>("SyncTriggerOutDurationInLines", 1);
        }
    }
    
    /// <summary>
    /// Sequence node with five fixed entries and repeating SequenceBlockInfo children.
    /// </summary>
    public class ServerStateNode_ATL_SequenceList : ServerStateNode
    {
        public ITSubjectEntryReadOnly<UInt32> CurrentSequenceBlockID;
        public ITSubjectEntryReadOnly<int> CurrentSequenceEntryChanged;

        public ITSubjectEntryReadOnly<UInt32> CurrentSelectedElementID;
        public ITSubjectEntryReadOnly<int> ForceTriggerUpdate;

        public ITSubjectEntryReadOnly<UInt32> CurrentRunningElementID;
		
        public static string StaticNodeName { get { return "CurrentSequenceList"; } }
        public ServerStateNode_ATL_SequenceList()
            : base(StaticNodeName)
        {
            // Registering the repeating name before the entries causes no conflict, since it is
            // stored apart from the declared names.
            CreateDynamicChildrenConnection(ServerStateNode_ATL_SequenceBlockInfo.StaticNodeName);

            CurrentSequenceBlockID = CreateConnectedEntry<UInt32>("CurrentSequenceBlockID", 0);
            CurrentSelectedElementID = CreateConnectedEntry<UInt32>("CurrentSelectedElementID", 0);
            CurrentSequenceEntryChanged = CreateConnectedEntry<int>("CurrentSequenceEntryChanged", 0);
            ForceTriggerUpdate = CreateConnectedEntry<int>("ForceTriggerUpdate", 0);
			CurrentRunningElementID = CreateConnectedEntry<UInt32>("CurrentRunningElementID", 0);
        }

        /// <summary>
        /// Looks up through the root singleton rather than this instance, so every SequenceList
        /// instance gives the same answer. It returns the first BlockList child whose BlockID
        /// equals CurrentSequenceBlockID, or null when none does. Example: CurrentSequenceBlockID 7
        /// with block IDs 3 and 7 returns the second block.
        /// </summary>
        public ServerStateNode_ATL_BlockInfo CurrentSequence
        {
            get
            {
                ServerStateNode_ATL_SequenceList SequenceList = ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList;
                foreach (ServerStateNode_ATL_BlockInfo BlockInfo in ServerStateNode_Root.Instance.Acquire.ATL.BlockList)
                {
                    if (BlockInfo.BlockID.Value == SequenceList.CurrentSequenceBlockID.Value)
                    {
                        return BlockInfo;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Also goes through the root singleton. It searches that sequence list's own repeating
        /// SequenceBlockInfo children for the first whose ElementID equals
        /// CurrentSelectedElementID, and returns null when none matches.
        /// </summary>
        public ServerStateNode_ATL_SequenceBlockInfo SelectedBlock
        {
            get
            {
                ServerStateNode_ATL_SequenceList SequenceList = ServerStateNode_Root.Instance.Acquire.ATL.CurrentSequenceList;
                foreach (ServerStateNode_ATL_SequenceBlockInfo BlockInfo in SequenceList)
                {
                    if (BlockInfo.ElementID.Value == SequenceList.CurrentSelectedElementID.Value)
                    {
                        return BlockInfo;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Each SequenceBlockInfo server child becomes a ServerStateNode_ATL_SequenceBlockInfo,
        /// which carries every BlockInfo entry as well as its own.
        /// </summary>
        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_ATL_SequenceBlockInfo();
        }
    }
}
