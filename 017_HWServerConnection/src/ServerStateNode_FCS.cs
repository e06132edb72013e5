/*
 * Mirrors FCS state from the hardware server as a tree of observable entries. The "FCS" node's
 * constructor first builds and connects one ServerStateNode_FCS_PicoQuant child, then creates its
 * own entries. CreateConnectedEntry binds each entry to a key string and a default value. The
 * nested PicoQuant node holds its own, larger set of entries and also registers dynamic children;
 * its CreateDynamicChildNode override returns another PicoQuant node. A field declared
 * ITSubjectEntryReadOnly exposes only a readable value, while ITSubjectEntry is the writable form.
 */
using System;
using ResLibrary;
using SoftwarePatterns;
using System.Windows.Forms;

namespace HWServerConnection
{
    public class ServerStateNode_FCS : ServerStateNode
    {
        public static string StaticNodeName { get { return "FCS"; } }

        /// <summary>
        /// This is the single fixed PicoQuant child. It is assigned in the constructor before any
        /// entry of this node exists.
        /// </summary>
        public ServerStateNode_FCS_PicoQuant FCS_PicoQuant;
        /// <summary>
        /// The outer node reuses some entry names of the nested node: CanDoFCS, CurrentFCSStep,
        /// CurrentPoint, IsRunning and IsFCSActive. The two sets are separate entries, each
        /// connected under its own node.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> CanDoFCS;
        public ITSubjectEntryReadOnly<int> CurrentFCSStep;
        public ITSubjectEntryReadOnly<int> CurrentPoint;
        public ITSubjectEntryReadOnly<bool> IsRunning;
        public ITSubjectEntryReadOnly<bool> IsFCSActive;
        /// <summary>
        /// From here on the entries are declared writable. The read-only ones above, and
        /// CurrentOffsDevX and CurrentOffsDevY below, only expose values.
        /// </summary>
        public ITSubjectEntry<bool>         IsCalibrateFinished;
        public ITSubjectEntry<bool>         IsJobImageReady;
        public ITSubjectEntry<bool>         PrepareSettings;
        public ITSubjectEntry<bool>         RestoreSettings;
        public ITSubjectEntry<double>       CorrectionOffsetX;
        public ITSubjectEntry<double>       CorrectionOffsetY;
        public ITSubjectEntry<int>          CurrenBleachRoiIndex;
        public ITSubjectEntry<int>          CurrentCycle;
        public ITSubjectEntry<int>          CurrentRepetion;
        public ITSubjectEntryReadOnly<double> CurrentOffsDevX;
        public ITSubjectEntryReadOnly<double> CurrentOffsDevY;

        /// <summary>
        /// The nested node is named "FCS_PicoQuant". Its constructor fills only the fields declared
        /// inside it, which hide the outer fields of the same names.
        /// </summary>
        public class ServerStateNode_FCS_PicoQuant : ServerStateNode
        {
            public static string StaticNodeName { get { return "FCS_PicoQuant"; } }

            public ServerStateNode_FCS_PicoQuant() :
                base(StaticNodeName)
            {
                // These assignments go to the nested class's own fields, not the outer node's,
                // because the nested declarations hide the outer ones within this class.
                CanDoFCS = this.CreateConnectedEntry<bool>("CanDoFCS", false);

                CurrentFCSStep = this.CreateConnectedEntry<int>("CurrentFCSStep", 0);

                CurrentPoint = this.CreateConnectedEntry<int>("CurrentPoint", 0);

                IsRunning = this.CreateConnectedEntry<bool>("IsRunning", false);

                IsFCSActive = this.CreateConnectedEntry<bool>("IsFCSActive", false);

                CountsPerSecond = this.CreateConnectedEntry<int>("CountsPerSecond", 0);

                CountsPerMolecule = this.CreateConnectedEntry<float>("CountsPerMolecule", 0);

                CountsPerSecond2Chan = this.CreateConnectedEntry<int>("CountsPerSecond2Chan", 0);

                CountsPerMolecule2Chan = this.CreateConnectedEntry<float>("CountsPerMolecule2Chan", 0);

                // CycleCount and RepetitionsOnPoint start at 1; every other count in this node
                // starts at 0.
                CycleCount = this.CreateConnectedEntry<int>("CycleCount", 1);

                CycleInterval = this.CreateConnectedEntry<double>("CycleInterval", 0);

                CycleImageSpan = this.CreateConnectedEntry<int>("CycleImageSpan", 0);

                IsMinimized = this.CreateConnectedEntry<bool>("IsMinimized", false);

                IsImageOnCycle = this.CreateConnectedEntry<bool>("IsImageOnCycle", false);

                TotalMeasurementCount = this.CreateConnectedEntry<int>("TotalMeasurementCount", 0);

                PreBleachDuration = this.CreateConnectedEntry<double>("PreBleachDuration", 0);

                MesurementDuration = this.CreateConnectedEntry<double>("MesurementDuration", 0);

                IntervalDuration = this.CreateConnectedEntry<double>("IntervalDuration", 0);

                IsPointMeasurementDurationMinimized = this.CreateConnectedEntry<bool>("IsPointMeasurementDurationMinimized", false);

                RepetitionsOnPoint = this.CreateConnectedEntry<int>("RepetitionsOnPoint", 1);

                BaseNameMeasurement = this.CreateConnectedEntry<String>("BaseNameMeasurement", "");

                RunCount = this.CreateConnectedEntry<int>("RunCount", 0);

                Comment = this.CreateConnectedEntry<String>("Comment", "");

                InfoText = this.CreateConnectedEntry<String>("InfoText", "");

                ImageDescString = this.CreateConnectedEntry<String>("ImageDescString", "");

                CanDoInternFCSDetector = this.CreateConnectedEntry<bool>("CanDoInternFCSDetector", false);

                CanDoExternFCSDetector = this.CreateConnectedEntry<bool>("CanDoExternFCSDetector", false);

                IsInternFCSDetectorUsed = this.CreateConnectedEntry<bool>("IsInternFCSDetectorUsed", false);

                // Dynamic children are registered under this node's own name, "FCS_PicoQuant",
                // after all fixed entries have been created.
                CreateDynamicChildrenConnection(StaticNodeName);
            }

            public ITSubjectEntryReadOnly<bool> CanDoFCS;
            public ITSubjectEntryReadOnly<int> CurrentFCSStep;
            /// <summary>
            /// Unlike the outer node's CurrentPoint, this one is declared writable.
            /// </summary>
            public ITSubjectEntry<int> CurrentPoint;
            public ITSubjectEntryReadOnly<bool> IsRunning;
            public ITSubjectEntryReadOnly<bool> IsFCSActive;
            public ITSubjectEntryReadOnly<int> CountsPerSecond;
            public ITSubjectEntryReadOnly<float> CountsPerMolecule;
            public ITSubjectEntryReadOnly<int> CountsPerSecond2Chan;
            public ITSubjectEntryReadOnly<float> CountsPerMolecule2Chan;
            public ITSubjectEntryReadOnly<String> InfoText;

            public ITSubjectEntry<int> CycleCount;
            public ITSubjectEntry<double> CycleInterval;
            public ITSubjectEntry<int> CycleImageSpan;
            public ITSubjectEntry<bool> IsMinimized;
            public ITSubjectEntry<bool> IsImageOnCycle;
            public ITSubjectEntry<int> TotalMeasurementCount;

            public ITSubjectEntryReadOnly<bool> CanDoInternFCSDetector;
            public ITSubjectEntryReadOnly<bool> CanDoExternFCSDetector;
            public ITSubjectEntry<bool> IsInternFCSDetectorUsed;

            public ITSubjectEntry<double> PreBleachDuration;
            public ITSubjectEntry<double> MesurementDuration;
            public ITSubjectEntry<double> IntervalDuration;
            public ITSubjectEntry<bool> IsPointMeasurementDurationMinimized;
            public ITSubjectEntry<int> RepetitionsOnPoint;
            public ITSubjectEntry<String> BaseNameMeasurement;
            public ITSubjectEntry<int> RunCount;
            public ITSubjectEntry<String> Comment;
            public ITSubjectEntry<String> ImageDescString;

            /// <summary>
            /// Each dynamic child is another PicoQuant node. Its constructor creates the same
            /// entries and registers dynamic children in turn.
            /// </summary>
            public override ServerStateNode CreateDynamicChildNode()
            {
                return new ServerStateNode_FCS_PicoQuant();
            }
        }

        public ServerStateNode_FCS()
            : base(StaticNodeName)
        {
            // The child is created and connected before this node's own entries are created.
            FCS_PicoQuant = new ServerStateNode_FCS_PicoQuant();

            CreateChildConnection(FCS_PicoQuant);

            CanDoFCS = this.CreateConnectedEntry<bool>("CanDoFCS", false);

            CurrentFCSStep = this.CreateConnectedEntry<int>("CurrentFCSStep", 0);

            CurrentPoint = this.CreateConnectedEntry<int>("CurrentPoint", 0);

            IsRunning = this.CreateConnectedEntry<bool>("IsRunning", false);

            IsFCSActive = this.CreateConnectedEntry<bool>("IsFCSActive", false);

            IsCalibrateFinished = this.CreateConnectedEntry<bool>("IsCalibrateFinished", false);

            IsJobImageReady = this.CreateConnectedEntry<bool>("IsJobImageReady", false);

            PrepareSettings = this.CreateConnectedEntry<bool>("PrepareSettings", false);

            RestoreSettings = this.CreateConnectedEntry<bool>("RestoreSettings", false);

            // The correction offsets are writable doubles starting at 0. The related
            // CurrentOffsDevX and CurrentOffsDevY further down are read-only.
            CorrectionOffsetX = this.CreateConnectedEntry<double>("CorrectionOffsetX", 0);

            CorrectionOffsetY = this.CreateConnectedEntry<double>("CorrectionOffsetY", 0);

            CurrenBleachRoiIndex = this.CreateConnectedEntry<int>("CurrenBleachRoiIndex", 0);

            CurrentCycle = this.CreateConnectedEntry<int>("CurrentCycle", 0);

            CurrentRepetion = this.CreateConnectedEntry<int>("CurrentRepetion", 0);

            CurrentOffsDevX = this.CreateConnectedEntry<double>("CurrentOffsDevX", 0);

            CurrentOffsDevY = this.CreateConnectedEntry<double>("CurrentOffsDevY", 0);
        }
    }
}
