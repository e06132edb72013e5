/*
 * Builds the client's single mirror of the server's root node. Instance creates the root lazily.
 * The private constructor then creates each top-level node and connects it to the root through
 * CreateChildConnection. Those nodes build their own subtrees the same way, as
 * ServerStateNode_Camera does, so the first access to Instance constructs the whole fixed tree at
 * once.
 */
using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Mirror of the server's root node (ID 1). ServerInterface.InitServerTree connects it; its
    /// top-level children are matched by their StaticNodeName.
    /// </summary>
    public class ServerStateNode_Root : ServerStateNode
    {
        private static ServerStateNode_Root s_Instance;

        /// <summary>
        /// The single root, created on first use.
        /// </summary>
        public static ServerStateNode_Root Instance
        {
            get
            {
                // The first call creates the root, and later calls return that same object. The
                // constructor is private and s_Instance is assigned only here, so no second root
                // can be made.
                if (s_Instance == null)
                    s_Instance = new ServerStateNode_Root();
                return s_Instance;
            }
        }

        public static string StaticNodeName { get { return "Root"; } }

        private ServerStateNode_Root()
            : base(StaticNodeName)
        {
            // The counter starts at 0u and is exposed only as a read-only entry, so clients can
            // watch it but cannot set it through this field.
            ForceUIUpdate = CreateConnectedEntry<uint>("ForceUIUpdate", 0u);

            // The eleven children are created and connected in a fixed order. Each field is set
            // before its node is handed to CreateChildConnection.
            Acquire = new ServerStateNode_Acquire();
            CreateChildConnection(Acquire);

            Confocal = new ServerStateNode_Confocal();
            CreateChildConnection(Confocal);

            Camera = new ServerStateNode_Camera();
            CreateChildConnection(Camera);

            Microscope = new ServerStateNode_Microscope();
            CreateChildConnection(Microscope);

            Stage = new ServerStateNode_Stage();
            CreateChildConnection(Stage);

            RemoteCare = new ServerStateNode_RemoteCare();
            CreateChildConnection(RemoteCare);

            DAQConfiguration = new ServerStateNode_DAQConfiguration();
            CreateChildConnection(DAQConfiguration);

            GeneralDevices = new ServerStateNode_GeneralDevices();
            CreateChildConnection(GeneralDevices);

            CanDOs = new ServerStateNode_CanDOs();
            CreateChildConnection(CanDOs);

            Microtome = new ServerStateNode_Microtome();
            CreateChildConnection(Microtome);

            Test = new ServerStateNode_Test();
            CreateChildConnection(Test);
        }

        /// <summary>
        /// Counter the server steps on CommandForceUIUpdate.
        /// </summary>
        public ITSubjectEntryReadOnly<uint> ForceUIUpdate;

        public ServerStateNode_Acquire Acquire;
        public ServerStateNode_Confocal Confocal;
        public ServerStateNode_Camera Camera;
        public ServerStateNode_Microscope Microscope;
        public ServerStateNode_Stage Stage;
        public ServerStateNode_RemoteCare RemoteCare;
        public ServerStateNode_DAQConfiguration DAQConfiguration;
        public ServerStateNode_GeneralDevices GeneralDevices;
        public ServerStateNode_CanDOs CanDOs;
        public ServerStateNode_Microtome Microtome;
        public ServerStateNode_Test Test;
    }
}
