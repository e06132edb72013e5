/*
 * Declares the scan progress node under the node name "ScanUpdate". It holds the IDs of the
 * current image, frame, time and live-cycle position, iteration totals, multi-position preparation
 * progress and the last auto-export paths. The constructor creates each entry with
 * CreateConnectedEntry using a key string equal to the field name, with numbers starting at 0 and
 * flags at false. It then turns on log tracing for CurrentDCImageID only, after that entry exists.
 * Except for LastDCImageID, every field is read-only to consumers.
 */
using TCSLIB;
using System;
using ResLibrary;
using SoftwarePatterns;

namespace HWServerConnection
{
    public class ServerStateNode_ScanUpdate : ServerStateNode
    {
        public static string StaticNodeName
        {
            get { return "ScanUpdate"; }
        }

        public ServerStateNode_ScanUpdate()
            : base(StaticNodeName)
        {
            // The position entries are uint, so they cannot go below 0 and start at 0 before any
            // scan update.
            CurrentDCImageID            = this.CreateConnectedEntry<uint>( "CurrentDCImageID",           0);
            CurrentInFramePos              = this.CreateConnectedEntry<uint>("CurrentInFramePos",           0);
            CurrentChannelMask          = this.CreateConnectedEntry<uint>("CurrentChannelMask",          0);          
            CurrentFrameNr              = this.CreateConnectedEntry<uint>("CurrentFrameNr",              0);
            CurrentLiveCycle            = this.CreateConnectedEntry<uint>("CurrentLiveCycle",            0);

            // AFFoundUpdate is an int entry, while the counters around it are uint.
            AFFoundUpdate               = this.CreateConnectedEntry<int>("AFFoundUpdate", 0);
            FrameIterations             = this.CreateConnectedEntry<uint>("FrameIterations",             0);
            CurrentFrameCount           = this.CreateConnectedEntry<uint>("CurrentFrameCount",           0);

            TimeIterations              = this.CreateConnectedEntry<uint>("TimeIterations",              0);
            CurrentTimeCycle            = this.CreateConnectedEntry<uint>("CurrentTimeCycle",            0);
            RemainingScanningTime       = this.CreateConnectedEntry<double>("RemainingScanningTime",     0);

            // PreparedImages and PrepareImageCount together give preparation progress; for
            // example, 3 of 10 prepared means 3 and 10.
            IsPreparingMultiPos     = CreateConnectedEntry<bool>("IsPreparingMultiPos", false);
            PreparedImages          = CreateConnectedEntry<uint>("PreparedImages", 0);
            PrepareImageCount       = CreateConnectedEntry<uint>("PrepareImageCount", 0);

            IsRestructureImages         = CreateConnectedEntry<bool>("IsRestructureImages", false);
            PreventViewerFrameNumberControl = CreateConnectedEntry<bool>("PreventViewerFrameNumberControl", false);

            LastDCImageID           = CreateConnectedEntry<uint>("LastDCImageID", 0);
            CurrentOnlineProjectionDCImageID = CreateConnectedEntry<uint>("CurrentOnlineProjectionDCImageID", 0);

            // Both path entries are strings and start empty.
            LastAutoExportedImagePath = CreateConnectedEntry<string>("LastAutoExportedImagePath", "");
            LastAutoExportedMetafilePath = CreateConnectedEntry<string>("LastAutoExportedMetafilePath", "");

            // This must run after the entry is created in the constructor, or the property would
            // be set on a null field.
            CurrentDCImageID.TraceChangesInLogFile = true;
            
        }

        #region Subjects
        public ITSubjectEntryReadOnly<UInt32>  CurrentDCImageID;
        public ITSubjectEntryReadOnly<UInt32>  CurrentInFramePos;
        public ITSubjectEntryReadOnly<UInt32>  CurrentChannelMask;
        public ITSubjectEntryReadOnly<UInt32>  CurrentFrameNr;
        public ITSubjectEntryReadOnly<UInt32>  CurrentLiveCycle;

        public ITSubjectEntryReadOnly<int>     AFFoundUpdate;
        public ITSubjectEntryReadOnly<UInt32>  FrameIterations;
        public ITSubjectEntryReadOnly<UInt32>  CurrentFrameCount;

        public ITSubjectEntryReadOnly<UInt32>  TimeIterations;
        public ITSubjectEntryReadOnly<UInt32>  CurrentTimeCycle;
        public ITSubjectEntryReadOnly<double>  RemainingScanningTime;

        public ITSubjectEntryReadOnly<bool>    IsPreparingMultiPos;
        public ITSubjectEntryReadOnly<UInt32>  PreparedImages;
        public ITSubjectEntryReadOnly<UInt32>  PrepareImageCount;

        public ITSubjectEntryReadOnly<bool>    IsRestructureImages;
        public ITSubjectEntryReadOnly<bool>    PreventViewerFrameNumberControl;

        /// <summary>
        /// LastDCImageID is the only writable entry in this node, so code outside the node can set
        /// it directly.
        /// </summary>
        public ITSubjectEntry<UInt32>          LastDCImageID;
        public ITSubjectEntryReadOnly<uint>    CurrentOnlineProjectionDCImageID;

        public ITSubjectEntryReadOnly<string> LastAutoExportedImagePath;
        public ITSubjectEntryReadOnly<string> LastAutoExportedMetafilePath;
        #endregion
    }
}
