using System;
using System.Windows.Forms;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Represents the autofocus configuration.
    /// </summary>
    public class ServerStateNode_AutoFocusHSChannel : ServerStateNode
    {
        /// <summary>
        /// Activity status.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> IsActive;
        /// <summary>
        /// Configuration modus.
        /// </summary>
        public ITSubjectEntry<int> ConfigMode;
        /// <summary>
        /// Accuracy 1-5.
        /// </summary>
        public ITSubjectEntry<int> Precision;
        /// <summary>
        /// Minimal precision.
        /// </summary>
        public ITSubjectEntry<int> PrecisionMin;
        /// <summary>
        /// Maximal precision.
        /// </summary>
        public ITSubjectEntry<int> PrecisionMax;
        /// <summary>
        /// Range around current position.
        /// </summary>
        public ITSubjectEntry<int> RangeLocal;
        /// <summary>
        /// Application specific.
        /// </summary>
        public ITSubjectEntry<int> RangeGlobal;
        /// <summary>
        /// Minimal z position for operation in Z only mode.
        /// </summary>
        public ITSubjectEntry<int> RangeZWideMin;
        /// <summary>
        /// Maximal z position for operation in Z only mode.
        /// </summary>
        public ITSubjectEntry<int> RangeZWideMax;
        /// <summary>
        /// Minimal fine focusing position for operation in Z only mode.
        /// </summary>
        public ITSubjectEntry<int> RangeFineFocusMin;
        /// <summary>
        /// Maximal fine focusing position for operation in Z only mode.
        /// </summary>
        public ITSubjectEntry<int> RangeFineFocusMax;
        /// <summary>
        /// Position source for function line templates.
        /// </summary>
        public ITSubjectEntry<int> RangeOperationMode;
        /// <summary>
        /// Z movement mode during timelapse scans.
        /// </summary>
        public ITSubjectEntry<int> ZPositionMode;
        /// <summary>
        /// Workflow controlled.
        /// </summary>
        public ITSubjectEntry<int> WorkflowTimelapse;
        /// <summary>
        /// Timelapse iterator.
        /// </summary>
        public ITSubjectEntry<int> WorkflowTimelapseIterator;
        /// <summary>
        /// Workflow controlled.
        /// </summary>
        public ITSubjectEntry<int> WorkflowZStack;
        /// <summary>
        /// Workflow controlled.
        /// </summary>
        public ITSubjectEntry<int> WorkflowXY;
        /// <summary>
        /// X/Y iterator.
        /// </summary>
        public ITSubjectEntry<int> WorkflowXYIterator;
        /// <summary>
        /// Selected subsystem.
        /// </summary>
        public ITSubjectEntry<int> Subsystem;
        /// <summary>
        /// Available subsystems.
        /// </summary>
        public ITSubjectEntryReadOnly<System.Array> SubsystemsArray;
        /// <summary>
        /// Offset of the working channel to the autofocus channel.
        /// </summary>
        public ITSubjectEntry<double> AFCOffset;
        /// <summary>
        /// Work camera.
        /// </summary>
        public ServerStateNode_CameraChannel WFChannel;

        /// <summary>
        /// Name of the node.
        /// </summary>
        public static string StaticNodeName { get{ return "AutoFocusHSChannel"; }}     
     
        /// <summary>
        /// Create a new node for the autofocus.
        /// </summary>
        public ServerStateNode_AutoFocusHSChannel() : 
            base(StaticNodeName)
        {
            // Each entry is registered under a string key, and the key is what ties it to the
            // server's setting of the same name, so renaming a key silently disconnects the entry
            // while the field keeps its default value.
            IsActive = CreateConnectedEntry<bool>("IsActive",false);
            ConfigMode = CreateConnectedEntry<int>("ConfigMode",0);
            // Precision starts at 3, inside the bounds set by the PrecisionMin default of 1 and
            // the PrecisionMax default of 5.
            Precision = CreateConnectedEntry<int>("Precision",3);
            PrecisionMin = CreateConnectedEntry<int>("PrecisionMin",1);
            PrecisionMax = CreateConnectedEntry<int>("PrecisionMax",5);
            RangeLocal = CreateConnectedEntry<int>("RangeLocal",100);
            RangeGlobal = CreateConnectedEntry<int>("RangeGlobal",1000);
            RangeOperationMode = CreateConnectedEntry<int>("RangeOperationMode",0);
            ZPositionMode = CreateConnectedEntry<int>("ZPositionMode",2);
            // The Z-only range bounds all start at 0, so a min and max of 0 describe an empty
            // range until the server supplies real limits.
            RangeZWideMin = CreateConnectedEntry<int>("RangeZWideMin",0);
            RangeZWideMax = CreateConnectedEntry<int>("RangeZWideMax",0);
            RangeFineFocusMin = CreateConnectedEntry<int>("RangeFineFocusMin",0);
            RangeFineFocusMax = CreateConnectedEntry<int>("RangeFineFocusMax",0);
            WorkflowTimelapse = CreateConnectedEntry<int>("WorkflowTimelapse",1);
            // The iterator entries start at -1, a value that cannot be a list position, while the
            // matching workflow entries start at 1.
            WorkflowTimelapseIterator = CreateConnectedEntry<int>("WorkflowTimelapseIterator",-1);
            WorkflowZStack = CreateConnectedEntry<int>("WorkflowZStack",1);
            WorkflowXY = CreateConnectedEntry<int>("WorkflowXY",1);
            WorkflowXYIterator = CreateConnectedEntry<int>("WorkflowXYIterator",-1);
            // The default is a one-element int array, not an empty one, so readers of
            // SubsystemsArray can index element 0 before the server has sent the real list.
            System.Array sarr = System.Array.CreateInstance(typeof(int),1);
            SubsystemsArray = CreateConnectedEntry<System.Array>("SubsystemsArray",sarr);
            Subsystem = CreateConnectedEntry<int>("Subsystem",0);
            AFCOffset = CreateConnectedEntry<double>("AFCOffset",0.0);
            // The work camera node is created here and registered as a child, so it exists for the
            // whole lifetime of this node and is not built on demand like list children.
            WFChannel = new ServerStateNode_CameraChannel();
            CreateChildConnection(WFChannel);
        }
    }
}
