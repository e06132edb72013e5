/*
 * Groups the data entries that quantification code shares with the viewer, ROI handling and
 * acquisition into one value type, so they can be passed around as a single bundle. The
 * acquisition position, counters, clock, parent ID and scan state use the read-only entry type.
 * The viewer, ROI, channel, help, progress and zoom entries use the writable type.
 */
using System;
using ImageProcessing;
using SoftwarePatterns;

namespace Quantification
{
    using CommonDataStructures;

    public struct QuantifySourceData
    {
        public ITSubjectEntry<int> ViewerInputElementID;
        public ITSubjectEntry<int> ViewerCurrentImage;
        public ITSubjectEntry<int[]> ViewerDimPositions;
        public ITSubjectEntry<byte[,]> ViewerScatterplotMatrix;
        public ITSubjectEntry<uint> ViewerActiveChannelMask;
        public ITSubjectEntry<FilterPlugin[]> ViewerFilterPlugins;
        public ITSubjectEntry<uint> ViewerFocusedChannelMask;
        /// <summary>
        /// The ROI set and ROI scaling carry change descriptions in separate entries of the same
        /// type.
        /// </summary>
        public ITSubjectEntry<ObjectChangeDescription> ROISetEntry;
        public ITSubjectEntry<ObjectChangeDescription> ROISetEntryScaling;

        public ITSubjectEntry<bool> ROIScalingEnabled;

        public ITSubjectEntry<uint> LiveAcquisitionChannelOffset;
        public ITSubjectEntry<int> ViewerChannelCount;

        /// <summary>
        /// Entries from here on offer read access only through this struct.
        /// </summary>
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentInFramePos;
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentLiveCycle;
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentFrameNr;
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentDCImageID;
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentChannelMask;
        public ITSubjectEntryReadOnly<double> AcquisitionLiveClock;
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentDCParentID;

        public ITSubjectEntry<string> HelpID;

        public ITSubjectEntry<double> Progress;

        public ITSubjectEntry<double> ROIZoomFactorLiveScan;

        public ITSubjectEntryReadOnly<int> ScanState;
    }
}
