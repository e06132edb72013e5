/*
 * Mirrors data-container elements as a tree of DCNode objects and signals changes by incrementing
 * subject entries used as change counters. Update compares the element's status counters with
 * cached ones and rereads only what changed. UpdateChildren reconciles the child list with
 * DMObject.GetChildrenInfo, and memory totals and saved flags propagate up the parent chain.
 * ExperimentManager owns a root (ID 1) and a temporary root (ID 0) and builds nodes lazily through
 * GetNode. On each data-container change message it updates the registered nodes named there, then
 * runs SubjectManager.Update between StartUpdate and EndUpdate.
 */
using System;
using System.Collections.Generic;
using SoftwarePatterns;
using TaldeVel;
using System.Collections;

namespace CommonDataStructures
{
    #region DCNode

    /// <summary>
    /// A node needs DCNodeManager to be initialised, because its constructor registers it there.
    /// Its Type stays null until a full Update has read the element.
    /// </summary>
    public class DCNode : SubjectNode
    {
        /// <summary>
        /// Incremented on every full child reconcile of a node whose ID is not 0, even when the
        /// children turn out unchanged.
        /// </summary>
        SoftwarePatterns.ITSubjectEntry<UInt32> m_ChildrenState;
        /// <summary>
        /// Incremented whenever the name, the element data, the children's memory total or the
        /// saved flag changes; its value is only a counter.
        /// </summary>
        SoftwarePatterns.ITSubjectEntry<UInt32> m_State;
        private bool m_IsDisposed = false;


        /// <summary>
        /// Last children status seen. It starts at 1, so a node whose info also reports 1 skips the
        /// child reconcile in Update(Info).
        /// </summary>
        UInt32 m_ChildrenStatus = 1;

        /// <summary>
        /// UpdateChildren compares this with a child's reported DataStatus to decide whether to
        /// call Update(info) on that child.
        /// </summary>
        UInt32 m_ElementStatus = 0;
        SoftwarePatterns.ITSubjectEntry<UInt32> m_DataStatus;
        SoftwarePatterns.ITSubjectEntry<UInt32> m_MemoryStatus;
        private UInt64 m_MemSize = 0;
        /// <summary>
        /// Sum of the children's MemorySize values, which already include their own subtrees, so
        /// MemorySize is the total for the whole subtree.
        /// </summary>
        private ulong m_MemSizeOfChildren = 0;
        

        string m_Name = "";
        Type m_Type;
        int m_ElementID;
        TaldeVel.DMImageDescription m_ImageDesc;
        TaldeVel.DMGISTEventListDescription m_GELDesc;
        DCNode m_Parent;
        ArrayList m_TimeStampList;
        DMTriggerOutValues m_TriggerOutValues;

        List<DCNode> m_Children = new List<DCNode>();

        /// <summary>
        /// Set while Update runs. When a child's full Update calls UpdateSaveStated and the call
        /// climbs the parent chain, it stops at this node.
        /// </summary>
        bool m_bDoNotCheckSavedState = false;
        /// <summary>
        /// True when the experiment element reported no recursive change flag at its last check.
        /// </summary>
        private bool m_ExperimentSaved = false;

        public DCNode(DCNode Parent, DMObjectChildInfo Info)
            : base("DCNode")
        {
            m_Parent = Parent;
            m_State = m_Subject.CreateEntry<uint>("State", 0);
            m_ChildrenState = m_Subject.CreateEntry<uint>("ChildrenState", 0);
            m_DataStatus = m_Subject.CreateEntry<uint>("DataState", 0);
            m_MemoryStatus = m_Subject.CreateEntry<uint>("MemoryState", 0);
            
            m_ElementID = Info.ElementID;
            // Registration comes before the first update so that lookups by ID during that update
            // already find this node. Register throws on a duplicate ID.
            DCNodeManager.Instance.Register(this);

            // A node whose data status differs from the initial 0 triggers a full Update through
            // the manager from here.
            Update(Info);
        }

        public int ElementID { get { return m_ElementID; } }

        public DCNode Parent
        {
            get { return m_Parent; }
        }

        /// <summary>
        /// Callers in this file dispose the returned object when they are done with it.
        /// </summary>
        public DMObject GetDataContainerElement()
        {
            return DataContainerClient.Instance().GetFactory().GetElement(m_ElementID);
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public UInt64 MemorySize { get { return m_MemSize + m_MemSizeOfChildren;} }


        public SoftwarePatterns.ITSubjectEntry<UInt32> DataStatus
        {
            get
            {
                return m_DataStatus;
            }
        }

        public SoftwarePatterns.ITSubjectEntry<UInt32> MemoryStatus
        {
            get
            {
                return m_MemoryStatus;
            }
        }

        

        public SoftwarePatterns.ITSubjectEntry<UInt32> ChildrenState
        {
            get
            {
                return m_ChildrenState;
            }
        }

        public SoftwarePatterns.ITSubjectEntry<UInt32> State
        {
            get
            {
                return m_State;
            }
        }

        public Type Type
        {
            get
            {
                return m_Type;
            }
        }

        public bool IsDisposed 
        { 
            get { return m_IsDisposed; } 
        }

        public List<DCNode> Children
        {
	        get 
	        { 
		        return m_Children;
	        }
        }

        public TaldeVel.DMImageDescription ImageDescription
        {
            get
            {
                return m_ImageDesc;   
            }
        }

        public ArrayList TimeStampList
        {
            get
            {
                return m_TimeStampList;
            }
        }

        public TaldeVel.DMTriggerOutValues TriggerOutValues
        {
            get
            {
                return m_TriggerOutValues;
            }
        }

        public TaldeVel.DMGISTEventListDescription GISTEventListDescription
        {
            get
            {
                return m_GELDesc;
            }
        }

        public bool ExperimentSaved
        {
            get
            {
                return m_ExperimentSaved;
            }
        }

        #region Update functions

        /// <summary>
        /// Children are disposed first, so the whole subtree leaves the registry. UnRegister does
        /// nothing while the manager itself is disposing.
        /// </summary>
        public override void Dispose()
        {
            m_IsDisposed = true;
            foreach (DCNode Node in m_Children)
            {
                Node.Dispose();
            }
            m_Children.Clear();

            DCNodeManager.Instance.UnRegister(this);
            base.Dispose();
        }



        /// <summary>
        /// Walks up from any node to the nearest ancestor whose Type is exactly DMExperiment. The
        /// check runs only while the experiment is marked saved. For example, if a recursive change
        /// flag appears, bSaved becomes false, m_ExperimentSaved flips and State is incremented;
        /// clearing the flag happens only during a full reread in Update.
        /// </summary>
        public void UpdateSaveStated()
        {
            if (m_bDoNotCheckSavedState)
            {
                return;
            }
            // Type is set only by a full Update. Nodes that have not had one have a null Type and
            // pass the call on to their parent.
            if (Type == typeof(DMExperiment))
            {
                try
                {
                    if (m_ExperimentSaved)
                    {   // if the experiment is saved we need to check whether it is outdated
                        DMObject Obj = GetDataContainerElement();
                        // a "dirty-flag" from a downloaded experiment indicates that there are modifications
                        // that still need to be uploaded (i.e. it is NOT saved)!
                        bool bSaved = (Obj.GetChangeFlagRecursive() == false);
                        Obj.Dispose();

                        if (bSaved != m_ExperimentSaved)
                        {
                            m_ExperimentSaved = bSaved;
                            m_State.Value++;
                        }

                    }
                }
                catch (Exception ex)
                {
                    DebugTracer Tracer = new DebugTracer();
                    Tracer.Write(ex);
                    Tracer.Trace();
                }
            }
            else if (m_Parent != null)
            {
                m_Parent.UpdateSaveStated();
            }
        }

        /// <summary>
        /// For example, children of 100 and 50 give 150. If the stored total was 120, it becomes
        /// 150, State is incremented and the parent recomputes. Propagation up the chain stops at
        /// the first ancestor whose total is unchanged.
        /// </summary>
        public void UpdateMemSizeOfChildren()
        {
            ulong NewSize = 0;
            foreach (DCNode Node in m_Children)
            {
                NewSize += Node.MemorySize;
            }
            if (m_MemSizeOfChildren != NewSize)
            {
                m_MemSizeOfChildren = NewSize;
                m_State.Value++;
                if (m_Parent != null)
                {   // the parent sould be informed about a changed memory-subtree
                    m_Parent.UpdateMemSizeOfChildren();
                }
            }
        }

        /// <summary>
        /// 3 stages: there are certain flags: a "element dirty", "data status", a "memory status" and "changed children" flags,
        /// which are used to figure out what needs to be updated
        /// </summary>
        public void Update()
        {
            // Cleared at the end of Update on both the normal path and the exception path.
            m_bDoNotCheckSavedState = true;

            // IDs 0 and 1 are the temporary root and the root built by ExperimentManager. No
            // element is read for them; only their children are reconciled.
            if (m_ElementID <= 1)
            {
                UpdateChildren();
                m_bDoNotCheckSavedState = false;
                return;
            }
            try
            {
                DMObject Obj = GetDataContainerElement();
                //  1st check: element dirty flag:
                DMStatus Status = Obj.Status;

                // Element, data, memory and children statuses are counters. Comparing each with
                // its cached copy decides which stage below runs.
                m_ElementStatus = Status.Element;

                //  2nd check: data status:
                //  IF SOMETHING CHANGED ON THE ELEMENT - READ IT AGAIN IN FULL
                if (m_DataStatus.Value != Status.Data)
                {
                    // A changed data status causes a full reread of type, name, saved flag and
                    // image or event-list details.
                    m_Type = Obj.GetType();

                    if (Obj is DMExperiment)
                    {
                        m_ExperimentSaved = Obj.GetChangeFlagRecursive() == false;
                    }

                    m_Name = Obj.Name;
                    m_DataStatus.Value = Status.Data;

                    {
                        if (Obj is DMImage)
                        {
                            DMImage Img = Obj as DMImage;
                            m_ImageDesc = Img.GetImageDescription();
                            m_TimeStampList = Img.GetTimeStampList();

                            m_TriggerOutValues = Img.GetTriggerOutValues();

                            // Custom LUTs attached to the image are added to the global repository
                            // only when no LUT of the same name exists; existing entries are kept
                            // as they are.
                            Attachments.CustomLUTsAttachment LUTAttachment = new Attachments.CustomLUTsAttachment();
                            Img.GetAttachment(LUTAttachment);
                            foreach (LUTs.LUT Lut in LUTAttachment.LUTs)
                            {
                                if (LUTs.LUTRepository.Instance.ContainsLUT(Lut.Name) == false)
                                {
                                    LUTs.LUTRepository.Instance.AddCustomLUT(Lut);
                                }
                            }
                        }

                        if (Obj is DMGISTEventList)
                        {
                            DMGISTEventList GISTEventList = Obj as DMGISTEventList;
                            m_GELDesc = GISTEventList.GetGISTEventListDescription();
                        }
                    }

                    m_State.Value++;
                }
                else if (m_Name.CompareTo(Obj.Name) != 0)
                {
                    m_Name = Obj.Name;
                    // The data is unchanged but the name differs, so only the name is refreshed.
                    m_State.Value++;
                }

                //  3rd check: memory status:
                if (m_MemoryStatus.Value != Status.Memory)
                {
                    m_MemoryStatus.Value = Status.Memory;

                    // Only images and GIST event lists report their own memory; any other element
                    // counts as 0.
                    if (Obj is DMImage)
                    {
                        m_MemSize = ((DMImage)Obj).GetMemorySize();
                    }
                    else if (Obj is DMGISTEventList)
                    {
                        m_MemSize = ((DMGISTEventList)Obj).GetMemorySize();
                    }
                    else
                    {
                        m_MemSize = 0;
                    }

                    if (m_Parent != null)
                    {   // the parent sould be informed about a changed memory-subtree
                        // The parent recomputes its children total, which can in turn ripple
                        // further up.
                        m_Parent.UpdateMemSizeOfChildren();
                    }
                }

                // Released before UpdateChildren, which fetches child info by ID rather than
                // through this object.
                Obj.Dispose();

                //  4th stage: : updates the order of the elements within the tree
                //  is only called if something in the list changed!
                if (m_ChildrenStatus != Status.Children)
                {
                    m_ChildrenStatus = Status.Children;

                    UpdateChildren();
                }

                // Cleared before the call so that this node's own saved-state check runs instead
                // of returning at once.
                m_bDoNotCheckSavedState = false;
                UpdateSaveStated();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers are not told that the update
                // failed.
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write(ex);
                Tracer.Trace();
            }

            m_bDoNotCheckSavedState = false;
        }

        /// <summary>
        /// A light update from the info a parent got with its child list. The element itself is
        /// read only when the data status differs; that work is passed to the full Update, which
        /// also stores the new data status.
        /// </summary>
        public void Update(DMObjectChildInfo Info)
        {
            if (m_ElementID <= 1)
            {
                UpdateChildren();
                return;
            }
            m_ElementStatus = Info.ElementStatus;

            //  IF SOMETHING CHANGED ON THE ELEMENT - READ IT AGAIN IN FULL
            if (m_DataStatus.Value != Info.DataStatus)
            {
                m_Name = Info.Name;
                m_MemSize = Info.MemorySize;
                // Calls the full Update now, which reads the element, refreshes type and details,
                // and may reconcile children.
                DCNodeManager.Instance.RegisterUpateNode(this);

                    m_State.Value++;
            }

            //  3rd check: memory status:
            if (m_MemoryStatus.Value != Info.MemoryStatus)
            {
                m_MemoryStatus.Value = Info.MemoryStatus;

                m_MemSize = Info.MemorySize;
            }

            //  4th stage: : updates the order of the elements within the tree
            //  is only called if something in the list changed!
            if (m_ChildrenStatus != Info.ChildrenStatus)
            {
                // Stored before reconciling, so a failed reconcile is not retried until the
                // counter changes again.
                m_ChildrenStatus = Info.ChildrenStatus;
                UpdateChildren();
            }
        }

        public void UpdateChildren()
        {
            try
            {
                // Children are visited from the end backwards so that RemoveAt does not shift
                // entries not yet visited.
                int Count = m_Children.Count;
                // use this technique because we might remove something from the list!
                if (m_ElementID == 0)
                {
                    try
                    {
                        for (int i = Count - 1; i >= 0; i--)
                        {
                            DCNode Node = m_Children[i];
                            if (DataContainerClient.Instance().GetFactory().ExistElement(Node.ElementID) == false)
                            {
                                m_Children.RemoveAt(i); // removes an item but leaves the rest intact
                                Node.Dispose();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugTracer Tracer = new DebugTracer();
                        Tracer.Write(ex);
                        Tracer.Trace();
                    }
                    return;
                }

                m_ChildrenState.Value++;


                // The container's own child order; it decides the order used when the list is
                // rebuilt.
                ArrayList Children = DMObject.GetChildrenInfo(m_ElementID);

                UInt64 NewMemSize = 0;
                Hashtable Hash = new Hashtable();

                foreach (DMObjectChildInfo ChildInfo in Children)
                {
                    int ChildElementID = ChildInfo.ElementID;

                    // Hashtable.Add throws on a duplicate child ID, which sends control to the
                    // outer catch before the list is touched.
                    Hash.Add(ChildElementID, ChildInfo);
                    NewMemSize += ChildInfo.MemorySize;
                }

                Dictionary<int, DCNode> AvailNodes = new Dictionary<int, DCNode>();

                Boolean ChildrenHaveChanged = false;

                // delete all lists that do not correspond to a valid objectID:
                for (int i = Count - 1; i >= 0; i--)
                {
                    // A child the container no longer lists is removed and disposed, which also
                    // unregisters it and its subtree.
                    DCNode Node = m_Children[i];
                    if (Hash.Contains(Node.ElementID) == false)
                    {
                        m_Children.RemoveAt(i); // removes an item but leaves the rest intact
                        Node.Dispose();
                        ChildrenHaveChanged = true;
                    }
                    else
                    {
                        AvailNodes.Add(Node.ElementID, Node);
                    }
                }


                // ok, if we get here we know that the current DCNode has valid children
                // but we need to figure out if they are in the right order (so far the order is arbitrarily)
                // if so, we are done, otherwise we create a new List and sort the children in the correct order

                if (AvailNodes.Count != Children.Count)
                {
                    // ok, now do some housekeeping - e.g. remove no longer childnodes and createnew ones for the new ones
                    m_Children.Clear();
                    // The list is rebuilt only when counts differ. Old [5,7,9] against container
                    // [5,9]: 7 is removed, 2 == 2, and the remaining order is kept. Against
                    // [5,8,9]: 7 is removed, 2 != 3, and the list is rebuilt in container order
                    // with a node for 8.
                    foreach (DMObjectChildInfo ChildInfo in Children)
                    {
                        try
                        {
                            int ChildID = ChildInfo.ElementID;

                            if (AvailNodes.ContainsKey(ChildID))
                            {
                                DCNode AvailNode = AvailNodes[ChildID];

                                // The kept child gets the light update only when its cached
                                // element status differs from the reported data status.
                                if (AvailNode.m_ElementStatus != ChildInfo.DataStatus)
                                {
                                    AvailNode.Update(ChildInfo);
                                }
                                m_Children.Add(AvailNode);
                            }
                            else
                            {
                                DCNode Node = null;
                                // The node may already exist elsewhere, for example under the
                                // temporary root after GetNode. It is moved here, because building
                                // a second node for the same ID would make Register throw.
                                if (DCNodeManager.Instance.AllNodes.ContainsKey(ChildInfo.ElementID))
                                {
                                    Node = DCNodeManager.Instance.AllNodes[ChildInfo.ElementID];
                                    if (Node.m_Parent != null && Node.m_Parent != this)
                                    {
                                        Node.m_Parent.Children.Remove(Node);
                                        // The old parent's memory total is recomputed so that it
                                        // no longer counts the moved subtree.
                                        Node.m_Parent.UpdateMemSizeOfChildren();
                                    }
                                    Node.m_Parent = this;
                                }
                                else
                                {
                                    // The new node registers itself and runs Update(info) inside
                                    // its constructor.
                                    Node = new DCNode(this, ChildInfo);
                                }

                                m_Children.Add(Node);
                                ChildrenHaveChanged = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing child is logged and left out of the list; the remaining
                            // children are still processed.
                            DebugTracer Tracer = new DebugTracer();
                            Tracer.Write(ex);
                            Tracer.Trace();
                        }
                    }
                }
                if (ChildrenHaveChanged) // something changed in the children;
                {
                    // Recomputes the total and propagates it only if it actually changed.
                    UpdateMemSizeOfChildren();
                }
            }
            catch (Exception ex)
            {
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write(ex);
                Tracer.Trace();
            }

        }
        #endregion

    }
    #endregion

    #region ExperimentManager

    /// <summary>
    /// Process-wide owner of the node tree and the bridge from data-container change messages to
    /// subject-entry observers.
    /// </summary>
    public class ExperimentManager
    {
        DCNode m_Root;
        /// <summary>
        /// Holds nodes built by GetNode for elements not yet reached from the root; a later
        /// reconcile can move them under their real parent.
        /// </summary>
        DCNode m_TempRoot;
        #region Static stuff

        static ExperimentManager m_Instance = null;

        public static void Init()
        {
            if (m_Instance == null)
            {
                m_Instance = new ExperimentManager();
            }
        }

        public static void Exit()
        {
            if (m_Instance != null)
            {
                m_Instance.Dispose();
            }
            m_Instance = null;
        }

        public static ExperimentManager Instance
        {
            get
            {
                return m_Instance;
            }
        }

        #endregion

        public event EventHandler StartUpdate;
        public event EventHandler EndUpdate;
        
        ExperimentManager()
        {
            // Runs first because the DCNode constructors below register through
            // DCNodeManager.Instance.
            DCNodeManager.Init();

            PostMessage_DataContainerChange.GetHandler().Event += new PostMessageChangeHandler(OnDataManager_Change);

            DMObjectChildInfo RootInfo = new DMObjectChildInfo();
            RootInfo.Name = "Root";
            RootInfo.ChildrenStatus = 1;
            RootInfo.DataStatus = 0;
            RootInfo.ElementID = 1; // the root object has always objectid 1
            RootInfo.ElementStatus = 0;
            RootInfo.MemorySize = 0;
            RootInfo.MemoryStatus = 0;
            RootInfo.ResourcesStatus = 0;

            m_Root = new DCNode(null, RootInfo);

            // m_Root has already been built from RootInfo, so reusing it here only changes the
            // name and ID used for the temporary root.
            DMObjectChildInfo TempInfo = RootInfo;
            TempInfo.Name = "Temp";
            TempInfo.ElementID = 0;

            m_TempRoot = new DCNode(null, TempInfo);
        }

        public DCNode RootNode
        {
            get
            {
                return m_Root;
            }
        }

        /// <summary>
        /// For example, ID 12 under 7 under 1: the call recurses up to 1, which returns true.
        /// Updating root 1 creates node 7, and updating 7 creates node 12. The result reports
        /// whether the ID ended up registered.
        /// </summary>
        public bool MakeNodeAvailable(int DataContainerID)
        {
            try
            {
                if (DataContainerID == 0)
                {
                    return false;
                }
                if (DataContainerID == 1)
                {
                    return true;
                }
                if (DCNodeManager.Instance.AllNodes.ContainsKey(DataContainerID))
                {
                    return true;
                }
                int ParentID = DataContainerClient.Instance().GetParentElementID(DataContainerID);
                // A parent ID of 0 ends the climb; the result then depends only on whether the
                // node is already registered.
                if (ParentID != 0)
                {
                    if (MakeNodeAvailable(ParentID) == false)
                    {
                        return false;
                    }
                    DCNode ParentNode = GetNode(ParentID);
                    // The full Update reconciles the parent's children only if its children status
                    // changed; otherwise the child may still be missing.
                    ParentNode.Update();
                }
                return DCNodeManager.Instance.AllNodes.ContainsKey(DataContainerID);
            }
            catch (Exception ex)
            {
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write(ex);
                Tracer.Trace();
            }

            return false;
        }


        /// <summary>
        /// Returns null for ID 0 and for elements that do not exist. Otherwise it tries the tree
        /// first and then falls back to the temporary root.
        /// </summary>
        public DCNode GetNode(int DataContainerID)
        {
            if (DataContainerID == 0) // an invalid ID cannot return a node ... .
            {
                return null;
            }
            
            MakeNodeAvailable(DataContainerID);

            if (DCNodeManager.Instance.AllNodes.ContainsKey(DataContainerID) == false)
            {
                // make sure it existis:
                if (DataContainerClient.Instance().GetFactory().ExistElement(DataContainerID) == false)
                {
                    return null;
                }

                DMObjectChildInfo Info = new DMObjectChildInfo();
                Info.Name = "";
                // These values differ from a new node's initial children status (1) and data
                // status (0), so the constructor runs a full update and a child reconcile.
                Info.ChildrenStatus = 42;
                Info.DataStatus = 42;
                Info.ElementID = DataContainerID;
                Info.ElementStatus = 0;
                Info.MemorySize = 0;
                Info.MemoryStatus = 0;
                Info.ResourcesStatus = 0;

                DCNode Node = new DCNode(m_TempRoot, Info);

                Node.Update();

                m_TempRoot.Children.Add(Node);
                // Also drops earlier temporary nodes whose elements have since disappeared.
                m_TempRoot.UpdateChildren();

                if (DCNodeManager.Instance.AllNodes.ContainsKey(DataContainerID) == false)
                {
                    return null;
                }
            }

            return DCNodeManager.Instance.AllNodes[DataContainerID];
        }

        private void Dispose()
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in the constructor.
            PostMessage_DataContainerChange.GetHandler().Event -= new PostMessageChangeHandler(OnDataManager_Change);

            DCNodeManager.Exit();
        }

        /// <summary>
        /// Only DMException is caught; other exceptions reach the caller.
        /// </summary>
        public static List<DCNode> CreateInputList(int ID, Type Filter, bool bRecursive)
        {
            try
            {
                DCNode Node = Instance.GetNode(ID);

                return CreateInputList(Node, Filter, bRecursive);
            }
            catch (DMException e)
            {
                DebugTracer Trace = new DebugTracer();
                Trace.WriteLine("CreateInputList:");
                Trace.Write(e);
                Trace.Trace();
            }

            return new List<DCNode>();
        }

        /// <summary>
        /// Matches on the exact Type, not subclasses. If the start node matches, only it is
        /// returned. Recursion never descends below a match, and nodes with a null Type never
        /// match.
        /// </summary>
        public static List<DCNode> CreateInputList(DCNode Node, Type Filter, bool bRecursive)
        {
            List<DCNode> NodeList = new List<DCNode>();

            if (Node == null || Filter == null)
            {
                return NodeList;
            }

            try
            {
                if (Node.Type == Filter)
                {
                    NodeList.Add(Node);
                }
                else
                {
                    int Count = Node.Children.Count;
                    for (int i = 0; i < Count; i++)
                    {
                        DCNode ChildNode = Node.Children[i];

                        if (ChildNode.Type == Filter)
                        {
                            NodeList.Add(ChildNode);
                        }

                        if (bRecursive)
                        {
                            if (ChildNode.Type != Filter && ChildNode.Children.Count > 0)
                            {
                                NodeList.AddRange(CreateInputList(ChildNode, Filter, bRecursive));
                            }
                        }
                    }
                }
            }
            catch (DMException e)
            {
                DebugTracer Trace = new DebugTracer();
                Trace.WriteLine("CreateInputList:");
                Trace.Write(e);
                Trace.Trace();

                // A DMException part-way through discards partial results, so the caller gets an
                // empty list.
                NodeList.Clear();
            }

            return NodeList;
        }


        /// <summary>
        /// IDs not yet in the registry are ignored, because their nodes are built lazily when first
        /// requested.
        /// </summary>
        private void OnDataManager_Change(object source, PostMessageArgs Args)
        {   // this handles event from the data-container-manager
            PostMessage_DataContainerChange Change = (PostMessage_DataContainerChange)Args.Information;

            bool UpdateExperimentManager = false;

            foreach (int ID in Change.IDTable.Values)
            {
                try
                {
                    if (ID > 0)
                    {
                        DCNode Node = null;
                        if (DCNodeManager.Instance.AllNodes.ContainsKey(ID))
                        {
                            UpdateExperimentManager = true;
                            Node = DCNodeManager.Instance.AllNodes[ID];
                            // Each known node is fully updated here, before observers are
                            // notified.
                            DCNodeManager.Instance.RegisterUpateNode(Node);
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugTracer Tracer = new DebugTracer();
                    Tracer.Write(ex);
                    Tracer.Trace();
                }
            }

            if (UpdateExperimentManager)
            {
                HiResTimer Timer = new HiResTimer();

                if (StartUpdate != null)
                {
                    StartUpdate(this, new EventArgs());
                }

                double Time0 = 0, Time1 = 0, Time2 = 0, Time3 = 0;
                try
                {
                    Time0 = Timer.CurrentTime() * 1000;
                    SoftwarePatterns.SubjectManager.Update();
                    Time1 = Timer.CurrentTime() * 1000;

                }
                finally
                {
                    // EndUpdate is raised in finally, so listeners get it even when
                    // SubjectManager.Update throws.
                    if (EndUpdate != null)
                    {
                        EndUpdate(this, new EventArgs());
                    }
                }

                // For example, Time0 = 1000, Time1 = 1012 and Time2 = 1015 give Time3 = 1015,
                // Time1 = 12 and Time2 = 3. The trace prints end time, start time, subject-update
                // duration and EndUpdate-handler duration, in milliseconds.
                Time2 = Timer.CurrentTime() * 1000;
                Time3 = Time2;
                Time2 -= Time1;
                Time1 -= Time0;


                DebugSystem.Trace("Exp Upd: {0} ms {1}, {2}, {3}",
                    Time3.ToString("0.000"), Time0.ToString("0.000"), Time1.ToString("0.000"), Time2.ToString("0.000"));
            }
        }
    }
    #endregion
}
