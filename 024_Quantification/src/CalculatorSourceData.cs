using System;
using SoftwarePatterns;
using CommonDataStructures;

namespace Quantification
{
    /// <summary>
    /// The entries a calculator reads its input from: the viewer's image and position, the ROI
    /// set, the switches of the quantification and, for live data, the acquisition position.
    /// Entries left null are not used.
    /// </summary>
    public class CalculatorSourceData
    {
        public ITSubjectEntry<int> ViewerInputElementID;
        public ITSubjectEntry<int> ViewerCurrentImage;
        public ITSubjectEntry<int[]> ViewerDimPositions;
        public ITSubjectEntry<ObjectChangeDescription> ROISetEntry;
        public ITSubjectEntry<int> LiveImageDataCangendEntry;
        public ITSubjectEntry<bool> CalculationEnabledEntry;
        public ITSubjectEntry<int> ShadingMatrixID;

        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentChannelMask;
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentInFramePos;
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentFrameNr;
        public ITSubjectEntryReadOnly<uint> AcquisitionCurrentDCImageID;

        public CalculatorSourceData()
        {
        }
    }
}
