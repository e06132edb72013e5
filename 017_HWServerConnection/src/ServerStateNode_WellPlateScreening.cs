/*
 * Mirrors well plate screening state from the hardware server as observable entries.
 * ServerStateNode_WellPlateScreening builds and connects a ServerStateNode_WPS_AFPositionList
 * child before creating its own entries, each bound by key to a default value. The list node holds
 * only an update flag and registers dynamic children. Its CreateDynamicChildNode override returns
 * ServerStateNode_WPS_AFPositionInfo nodes, each exposing read-only focus results.
 */
using System.Collections.Generic;
using ResLibrary;
using SoftwarePatterns;
using System.Windows.Forms;

namespace HWServerConnection
{
    public class ServerStateNode_WellPlateScreening : ServerStateNode
    {
        public static string StaticNodeName { get { return "WellPlateScreening"; } }

        /// <summary>
        /// This is the fixed child that holds the autofocus position list. It is created in the
        /// constructor before the node's own entries.
        /// </summary>
        public ServerStateNode_WPS_AFPositionList AFPositionList;

        //Main: Structure params and states

        public ServerStateNode_WellPlateScreening()
            : base(StaticNodeName)
        {
            AFPositionList = new ServerStateNode_WPS_AFPositionList();

            CreateChildConnection(AFPositionList);

            CanDoWellPlateScreening = this.CreateConnectedEntry<bool>("CanDoWellPlateScreening", false);

            CurrentStep = this.CreateConnectedEntry<int>("CurrentStep", 0);

            IsWellPlateScreeningActive = this.CreateConnectedEntry<bool>("IsWellPlateScreeningActive", false);

            CanDoStepAlign = this.CreateConnectedEntry<bool>("CanDoStepAlign", false);

            CanDoStepIdentifyZLevel = this.CreateConnectedEntry<bool>("CanDoStepIdentifyZLevel", false);

            CanDoStepAcquire = this.CreateConnectedEntry<bool>("CanDoStepAcquire", false);

            CanDoStepPostProcess = this.CreateConnectedEntry<bool>("CanDoStepPostProcess", false);
            
            DiameterOfInterest = this.CreateConnectedEntry<double>("DiameterOfInterest", 0);

            // Both unit entries default to "µm". The tile scan matrix size is kept as text and
            // defaults to "1x1".
            UnitDiameterOfInterest = this.CreateConnectedEntry<string>("UnitDiameterOfInterest", "µm");

            SizeOfTileScanMatrix = this.CreateConnectedEntry<string>("SizeOfTileScanMatrix", "1x1");

            AutofocusRange = this.CreateConnectedEntry<double>("AutofocusRange", 0);

            UnitAutofocusRange = this.CreateConnectedEntry<string>("UnitAutofocusRange", "µm");

            // AutofocusStackSectionCount starts at 1, while the other autofocus integers start at
            // 0.
            AutofocusStackSectionCount = this.CreateConnectedEntry<int>("AutofocusStackSectionCount", 1);

            AutofocusTechnique = this.CreateConnectedEntry<int>("AutofocusTechnique", 0);

            AutofocusAnalyseType = this.CreateConnectedEntry<int>("AutofocusAnalyseType", 0);

            // CanMoveToNextPosition is the only entry in this node that starts as true.
            CanMoveToNextPosition = this.CreateConnectedEntry<bool>("CanMoveToNextPosition", true);
        }

        public ITSubjectEntryReadOnly<bool> CanDoWellPlateScreening;
        public ITSubjectEntryReadOnly<bool> IsWellPlateScreeningActive;
        public ITSubjectEntryReadOnly<int> CurrentStep;
        public ITSubjectEntryReadOnly<bool> CanDoStepAlign;
        public ITSubjectEntryReadOnly<bool> CanDoStepIdentifyZLevel;
        /// <summary>
        /// CanDoStepAcquire and CanDoStepPostProcess are declared writable, while the other
        /// CanDoStep entries are read-only.
        /// </summary>
        public ITSubjectEntry<bool> CanDoStepAcquire;
        public ITSubjectEntry<bool> CanDoStepPostProcess;

        public ITSubjectEntry<double> DiameterOfInterest;
        public ITSubjectEntry<string> UnitDiameterOfInterest;
        public ITSubjectEntry<string> SizeOfTileScanMatrix;
        public ITSubjectEntry<double> AutofocusRange;
        public ITSubjectEntry<string> UnitAutofocusRange;
        public ITSubjectEntry<int> AutofocusStackSectionCount;
        public ITSubjectEntry<int> AutofocusTechnique;
        public ITSubjectEntry<int> AutofocusAnalyseType;

        public ITSubjectEntry<bool> CanMoveToNextPosition;

        public ITSubjectEntry<double> MatrixDistanceX;
        public ITSubjectEntry<double> MatrixDistanceY;
        public ITSubjectEntry<double> ElementDistanceX;
        public ITSubjectEntry<double> ElementDistanceY;
    }  
    

    public class ServerStateNode_WPS_AFPositionInfo : ServerStateNode
    {
        /// <summary>
        /// This name is also the key under which the list node registers its dynamic children.
        /// </summary>
        public static string StaticNodeName { get { return "WellPlateScreening_AFPositionInfo"; } }

        public ServerStateNode_WPS_AFPositionInfo()
            : base(StaticNodeName)
        {
            FoundFocus = this.CreateConnectedEntry<bool>("FoundFocus", false);

            // ID is unsigned and starts at 0, as FoundFocus starts at false and ZFocusPosition at
            // 0.
            ID = this.CreateConnectedEntry<uint>("ID", 0);

            ZFocusPosition = this.CreateConnectedEntry<double>("ZFocusPosition", 0);
        }

        public ITSubjectEntryReadOnly<bool> FoundFocus;
        public ITSubjectEntryReadOnly<uint> ID;
        public ITSubjectEntryReadOnly<double> ZFocusPosition;
    }

    public class ServerStateNode_WPS_AFPositionList : ServerStateNode
    {
        public static string StaticNodeName { get { return "WellPlateScreening_AFPositionList"; } }

        //AF-Offset/Position List
        public ServerStateNode_WPS_AFPositionList()
            : base(StaticNodeName)
        {
            //UI - detected as signal if the whole list is updated
            UpdateFlag = this.CreateConnectedEntry<uint>("UpdateFlag", 0);

            // Children are registered under the AFPositionInfo node name, which matches the type
            // that CreateDynamicChildNode returns.
            CreateDynamicChildrenConnection(ServerStateNode_WPS_AFPositionInfo.StaticNodeName);
        }

        public ITSubjectEntryReadOnly<uint> UpdateFlag;

        /// <summary>
        /// Each dynamic child is a new AFPositionInfo node whose entries start at FoundFocus false,
        /// ID 0 and ZFocusPosition 0.
        /// </summary>
        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_WPS_AFPositionInfo();
        }
    }
}
