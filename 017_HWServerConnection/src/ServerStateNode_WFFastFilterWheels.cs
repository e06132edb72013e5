/*
 * Defines fast filter wheel nodes. A position node holds a name and an index. A shared wheel base
 * class holds range, type, capability and filter set name entries plus dynamic position children.
 * Two subclasses differ only in the node name they pass to that base. Because the base takes its
 * node name from its constructor argument, one entry layout serves every wheel under its own name.
 */
using SoftwarePatterns;
using System;

namespace HWServerConnection
{
    public class ServerStateNode_FastFilterWheelPos : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "FastFilterWheelPos";
            }
        }

        #endregion

        #region member

        public ITSubjectEntryReadOnly<string> Name;
        public ITSubjectEntryReadOnly<int> Position;

        #endregion

        #region constructor

        public ServerStateNode_FastFilterWheelPos()
            : base(ServerStateNode_FastFilterWheelPos.StaticNodeName)
        {
            Name = base.CreateConnectedEntry<string>("Name", "");
            Position = base.CreateConnectedEntry<int>("Position", 0);
        }

        /// <summary>
        /// Returns only the current name, without the position index.
        /// </summary>
        public override string ToString()
        {
            return Name.Value;
        }

        #endregion
    }

    public class ServerStateNode_FastFilterWheel : ServerStateNode
    {
        #region member

        public ITSubjectEntryReadOnly<int> FastFilterWheelMinPos;
        public ITSubjectEntryReadOnly<int> FastFilterWheelMaxPos;
        public ITSubjectEntryReadOnly<bool> CanDoFastFilterWheel;
        public ITSubjectEntryReadOnly<int> FastFilterWheelType;
        public ITSubjectEntryReadOnly<string> FastFilterWheelFilterSetName;
       

        #endregion

        #region constructor

        /// <summary>
        /// The base declares no StaticNodeName of its own, so subclasses must supply the name.
        /// Every wheel gets the same five entries and position children.
        /// </summary>
        public ServerStateNode_FastFilterWheel(String NodeName)
            : base(NodeName)
        {
            FastFilterWheelMinPos = CreateConnectedEntry<int>("FastFilterWheelMinPos", 0);
            FastFilterWheelMaxPos = CreateConnectedEntry<int>("FastFilterWheelMaxPos", 0);
            // FastFilterWheelType starts at -1, while the other integer entries here start at 0.
            FastFilterWheelType = CreateConnectedEntry<int>("FastFilterWheelType", -1);
            CanDoFastFilterWheel = CreateConnectedEntry<bool>("CanDoFastFilterWheel", false);
            FastFilterWheelFilterSetName = CreateConnectedEntry<string>("FastFilterWheelFilterSetName", "");

            CreateDynamicChildrenConnection(ServerStateNode_FastFilterWheelPos.StaticNodeName);
        }
        /// <summary>
        /// Builds a new ServerStateNode_FastFilterWheelPos per call, matching the child name
        /// registered in the constructor. Subclasses inherit this factory unchanged.
        /// </summary>
        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_FastFilterWheelPos();
        }

        #endregion
    }

    public class ServerStateNode_FastFilterWheelExcitationFilter1 : ServerStateNode_FastFilterWheel
    {
        #region static member

        /// <summary>
        /// The static name is hidden with new rather than overridden, so the constructor names its
        /// own class explicitly when passing it to the base.
        /// </summary>
        public static new string StaticNodeName
        {
            get
            {
                return "FastFilterWheelExcitationFilter1";
            }
        }

        #endregion

        #region constructor

        public ServerStateNode_FastFilterWheelExcitationFilter1()
            : base(ServerStateNode_FastFilterWheelExcitationFilter1.StaticNodeName)
        {
        }
        #endregion
    }
    public class ServerStateNode_FastFilterWheelExcitationFilter2 : ServerStateNode_FastFilterWheel
    {
        #region static member

        /// <summary>
        /// Same pattern as the first excitation wheel; only the returned name differs.
        /// </summary>
        public static new string StaticNodeName
        {
            get
            {
                return "FastFilterWheelExcitationFilter2";
            }
        }

        #endregion

        #region constructor

        public ServerStateNode_FastFilterWheelExcitationFilter2()
            : base(ServerStateNode_FastFilterWheelExcitationFilter2.StaticNodeName)
        {
        }

        #endregion

    }
}
