/*
 * Describes the stage part of the server state tree as a node named Stage. The constructor creates
 * one named entry per public entry field through CreateConnectedEntry, each with an initial value.
 * It then attaches a tile scan child node. Fields typed through the read-only entry interface can
 * only be read by callers, while writable ones such as ClearAllPoints or PositionName can also be
 * assigned. Each entry is created under the same name as the field that holds it.
 */
using System;

using TaldeVel;
using SoftwarePatterns;

namespace HWServerConnection
{
    #region ServerStateNode_Stage
    public class ServerStateNode_Stage : ServerStateNode
    {
        /// <summary>
        /// Static so the constructor can pass the name to the base constructor before any instance
        /// state exists.
        /// </summary>
        public static string StaticNodeName { get { return "Stage"; } }

        /// <summary>
        /// Child node for tile scan state, created and registered at the end of the constructor.
        /// </summary>
        public ServerStateNode_StageTileScan TileScan;

        public ServerStateNode_Stage()
            : base(StaticNodeName)
        {
            // Three separate one-element double arrays are used, so the min, max and position list
            // entries never start from the same array object.
            System.Array daArrayMinDouble = System.Array.CreateInstance(typeof(Double), 1);
            System.Array daArrayMaxDouble = System.Array.CreateInstance(typeof(Double), 1);
            System.Array daArrayPositionList = System.Array.CreateInstance(typeof(Double), 1);

            // The capability flags start false and are exposed below only through the read-only
            // interface.
            CanDoStage = CreateConnectedEntry<bool>("CanDoStage", false);
            CanDoTileScan = CreateConnectedEntry<bool>("CanDoTileScan", false);
            CanDoMarkAndFind = CreateConnectedEntry<bool>("CanDoMarkAndFind", false);

            FileNamePoints = CreateConnectedEntry<string>("FileNamePoints", "");
            PositionName = CreateConnectedEntry<string>("PositionName", "");
            PositionUnit = CreateConnectedEntry<string>("PositionUnit", "");

            ClearAllPoints = CreateConnectedEntry<bool>("ClearAllPoints", false);
            // ClearPoint, ApplyZStack and ReplacePosition start at -1, while the boolean action
            // entries around them start false.
            ClearPoint = CreateConnectedEntry<int>("ClearPoint", -1);
            MarkPosition = CreateConnectedEntry<bool>("MarkPosition", false);
            ApplyZStack = CreateConnectedEntry<int>("ApplyZStack", -1);
            ReplacePosition = CreateConnectedEntry<int>("ReplacePosition", -1);

            JoystickState = CreateConnectedEntry<bool>("JoystickState", false);
            SameZStack = CreateConnectedEntry<bool>("SameZStack", false);
            UseMode = CreateConnectedEntry<int>("UseMode", 0);

            SeparateCycleTime = CreateConnectedEntry<bool>("SeparateCycleTime", false);
            // Speed and its limits all start at 1, so SpeedMin equals SpeedMax until the entries
            // receive other values.
            Speed = CreateConnectedEntry<float>("Speed", 1);
            SpeedMin = CreateConnectedEntry<float>("SpeedMin", 1);
            SpeedMax = CreateConnectedEntry<float>("SpeedMax", 1);
            TimeOut = CreateConnectedEntry<int>("TimeOut", 1);

            PointListSize = CreateConnectedEntry<int>("PointListSize", 1);
            SelectedPosition = CreateConnectedEntry<int>("SelectedPosition", 1);
            LoadPointsfromFile = CreateConnectedEntry<bool>("LoadPointsfromFile", false);
            SavePointsToFile = CreateConnectedEntry<bool>("SavePointsToFile", false);
            PosDevX = CreateConnectedEntry<double>("PosDevX", 1);
            PosDevY = CreateConnectedEntry<double>("PosDevY", 1);
            PosDevZ = CreateConnectedEntry<double>("PosDevZ", 1);
            ZPosition = CreateConnectedEntry<double>("ZPosition", 0);
            ZPositionMin = CreateConnectedEntry<double>("ZPositionMin", 0);
            ZPositionMax = CreateConnectedEntry<double>("ZPositionMax", 0);
            ZPositionMode = CreateConnectedEntry<int>("ZPositionMode", 0);
            StackDefinitionMode = CreateConnectedEntry<int>("StackDefinitionMode", 0);

            WellPlateMatrixFieldID = CreateConnectedEntry<uint>("WellPlateMatrixFieldID", 0);
            WellPlateTileScanID = CreateConnectedEntry<uint>("WellPlateTileScanID", 0);

            // This is the only boolean entry in this node that starts true.
            RestoringZWideAsSecondZDevice = CreateConnectedEntry<bool>("RestoringZWideAsSecondZDevice", true);

            PosDevMinList = CreateConnectedEntry<System.Array>("PosDevMinList", daArrayMinDouble);
            PosDevMaxList = CreateConnectedEntry<System.Array>("PosDevMaxList", daArrayMaxDouble);
            PositionList = CreateConnectedEntry<System.Array>("PositionList", daArrayPositionList);

            // Unlike the three lists above, which start with one element each, the name and PSD
            // offset lists start with zero elements.
            System.Array saPositionNameList = System.Array.CreateInstance(typeof(string), 0);
            PositionNameList = CreateConnectedEntry<System.Array>("PositionNameList", saPositionNameList);

            System.Array daArrayPositionPSDOffsetList = System.Array.CreateInstance(typeof(double), 0);
            PositionPSDOffsetList = CreateConnectedEntry<System.Array>("PositionPSDOffsetList", daArrayPositionPSDOffsetList);

            // The child is registered through CreateChildConnection only after every entry of this
            // node has been created.
            TileScan = new ServerStateNode_StageTileScan();
            CreateChildConnection(TileScan);
        }
 
        /// <summary>
        /// Each field's declared type, read-only or writable, decides whether callers can assign
        /// the entry that the constructor stored in it.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> CanDoStage;
        public ITSubjectEntryReadOnly<bool> CanDoTileScan;
        public ITSubjectEntryReadOnly<bool> CanDoMarkAndFind;
        public ITSubjectEntry<string> FileNamePoints;
        public ITSubjectEntry<bool> ClearAllPoints;
        public ITSubjectEntry<int> ClearPoint;
        public ITSubjectEntry<int> SelectedPosition;
        public ITSubjectEntry<bool> MarkPosition;
        public ITSubjectEntry<int> ApplyZStack;
        public ITSubjectEntry<int> ReplacePosition;
        public ITSubjectEntryReadOnly<bool> JoystickState;
        public ITSubjectEntry<bool> SameZStack;
        public ITSubjectEntryReadOnly<bool> SeparateCycleTime;
        public ITSubjectEntryReadOnly<float> Speed;
        public ITSubjectEntryReadOnly<float> SpeedMin;
        public ITSubjectEntryReadOnly<float> SpeedMax;
        public ITSubjectEntryReadOnly<int> TimeOut;
        public ITSubjectEntry<double> PosDevX;
        public ITSubjectEntry<double> PosDevY;
        public ITSubjectEntryReadOnly<double> PosDevZ;
        public ITSubjectEntryReadOnly<System.Array> PosDevMinList;
        public ITSubjectEntryReadOnly<System.Array> PosDevMaxList;
        public ITSubjectEntry<bool> LoadPointsfromFile;
        public ITSubjectEntry<bool> SavePointsToFile;
        public ITSubjectEntryReadOnly<string> PositionUnit;
        public ITSubjectEntryReadOnly<int> PointListSize;
        public ITSubjectEntry<int> UseMode;
        public ITSubjectEntryReadOnly<System.Array> PositionList;
        public ITSubjectEntry<double> ZPosition;
        public ITSubjectEntryReadOnly<double> ZPositionMin;
        public ITSubjectEntryReadOnly<double> ZPositionMax;
        public ITSubjectEntryReadOnly<int> ZPositionMode;
        public ITSubjectEntryReadOnly<System.Array> PositionNameList;
        public ITSubjectEntryReadOnly<System.Array> PositionPSDOffsetList;
        public ITSubjectEntry<string> PositionName;
        public ITSubjectEntryReadOnly<uint> WellPlateMatrixFieldID;
        public ITSubjectEntryReadOnly<uint> WellPlateTileScanID;

        /// <summary>
        /// Both entries below are writable, unlike ZPositionMin, ZPositionMax, ZPositionMode and
        /// PosDevZ above.
        /// </summary>
        public ITSubjectEntry<bool> RestoringZWideAsSecondZDevice;
        public ITSubjectEntry<int> StackDefinitionMode;
    }
    #endregion ServerStateNode_Stage
}
