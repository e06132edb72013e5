using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// Subject node of one display of a viewer (one side of the double viewer,
    /// one element of ViewerDisplaySubjectNodeArray).
    /// </summary>
    public class ViewerDisplaySubjectNode : SubjectNode
    {
        /// <summary>Image shown by the display, before its filters.</summary>
        public ITSubjectEntry<int> InputImageID;
        /// <summary>Raised when the data of the input image changed.</summary>
        public ITSubjectEntry<int> InputImageStatus;
        /// <summary>Counter raised whenever the user moved to another frame.</summary>
        public ITSubjectEntry<int> ManualFrameIndexChange;
        /// <summary>Image the display draws, after its filters.</summary>
        public ITSubjectEntry<int> OutputImageID;
        /// <summary>Frame of the image shown.</summary>
        public ITSubjectEntry<int> FrameIndex;
        /// <summary>Channels shown, one bit per channel.</summary>
        public ITSubjectEntry<uint> ActiveChannels;
        /// <summary>Name of the quick LUT used, empty for the image's own LUTs.</summary>
        public ITSubjectEntry<string> QLUT;
        /// <summary>Counter raised whenever the LUT settings change.</summary>
        public ITSubjectEntry<int> LUTSettingsStatus;
        public ITSubjectEntry<byte[,]> ScatterplotMatrix;
        public ITSubjectEntry<ImageProcessing.EScatterplotLookupMode> ColocDisplayMode;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ViewerDisplaySubjectNode() : base("ViewerDisplay")
        {
            InputImageID        = m_Subject.CreateEntry<int>("InputImageID", 0);
            InputImageStatus    = m_Subject.CreateEntry<int>("InputImageStatus", 0);
            ManualFrameIndexChange = m_Subject.CreateEntry<int>("ManualFrameIndexChange", 0);
            OutputImageID       = m_Subject.CreateEntry<int>("OutputImageID", 0);
            FrameIndex          = m_Subject.CreateEntry<int>("FrameIndex", 0);
            ActiveChannels      = m_Subject.CreateEntry<uint>("ActiveChannels", 0);
            QLUT                = m_Subject.CreateEntry<string>("QLUT", "");
            LUTSettingsStatus   = m_Subject.CreateEntry<int>("LUTSettingsStatus", 0);
            ScatterplotMatrix   = m_Subject.CreateEntry<byte[,]>("ScatterplotMatrix", new byte[0, 0]);
            ColocDisplayMode    = m_Subject.CreateEntry<ImageProcessing.EScatterplotLookupMode>("ColocDisplayMode", default(ImageProcessing.EScatterplotLookupMode));
        }
    }
}
