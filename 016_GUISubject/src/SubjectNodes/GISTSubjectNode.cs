/*
 * Holds one shared set of named subject entries and three image filter objects for the GIST views,
 * built once on first access. The private constructor passes the node name to the base class and
 * then creates every filter and entry, so callers get Instance and read or set values through its
 * properties. Each entry is made through m_Subject from the base class with a name and a starting
 * value.
 */
using ImageProcessing;
using SoftwarePatterns;
namespace GUISubject.SubjectNodes
{
    public class GISTSubjectNode : SubjectNode
    {
        // Singelton
        private static GISTSubjectNode instance;
        private GISTSubjectNode() : base("GISTSubjectNode") { InitializeEntries(); }
        /// <summary>
        /// The node is created on the first read of Instance, and every later read returns that
        /// same object.
        /// </summary>
        public static GISTSubjectNode Instance
        {
            get {
                if (instance == null)
                    instance = new GISTSubjectNode();
                return instance;
            }
        }
        /// <summary>
        /// The three filters are created once in InitializeEntries, and their setters are private,
        /// so outside code cannot swap them for other objects.
        /// </summary>
        public GISTEventFilter GISTEventFilter { get; private set; }
        public ImageViewFilter PreviewFilter { get; private set; }
        public GISTImageFilter GISTImageFilter { get; private set; }
        /// <summary>
        /// Each entry property holds the handle that CreateEntry returns, registered under the same
        /// name as the property.
        /// </summary>
        public ITSubjectEntry<int> PreviewImageID { get; private set; }
        public ITSubjectEntry<int> GISTImageID { get; private set; }
        public ITSubjectEntry<int> GISTEventsElementID { get; private set; }
        public ITSubjectEntry<int> GISTFrameCount { get; private set; }
        public ITSubjectEntry<double> AverageCrossCorrelation { get; private set; }
        public ITSubjectEntry<double> AverageAutoCorrelation { get; private set; }
        public ITSubjectEntry<double> AverageEventsPerFrame { get; private set; }
        public ITSubjectEntry<int> NrOfFramesInQueue { get; private set; }
        public ITSubjectEntry<double> ParticleIntensityBinsize { get; private set; }
        public ITSubjectEntry<int> TotalEventCount { get; private set; }
        public ITSubjectEntry<double> PhotonAverageInTotal { get; private set; }
        public ITSubjectEntry<int> RangeEventCount { get; private set; }
        public ITSubjectEntry<double> PhotonAverageInRange { get; private set; }
        public ITSubjectEntry<int> EventsPerFrameAverage { get; private set; }

        public ITSubjectEntry<int> ActivateGISTViews { get; private set; }
        // States
        public ITSubjectEntry<bool> IsPumping { get; private set; }
        public ITSubjectEntry<bool> EvaluateSingleFrame { get; private set; }

        
        /// <summary>
        /// Called only from the constructor, so every entry and filter exists before Instance hands
        /// the node out. Most entries start at 0 or false, but ParticleIntensityBinsize starts at
        /// 10, and EventsPerFrameAverage and ActivateGISTViews start at 1.
        /// </summary>
        private void InitializeEntries() {
            GISTEventFilter = new GISTEventFilter();
            PreviewFilter = new ImageViewFilter();
            GISTImageFilter = new GISTImageFilter();
            PreviewImageID = m_Subject.CreateEntry<int>("PreviewImageID", 0);
            GISTImageID = m_Subject.CreateEntry<int>("GISTImageID", 0);
            GISTEventsElementID = m_Subject.CreateEntry<int>("GISTEventsElementID", 0);
            GISTFrameCount = m_Subject.CreateEntry<int>("GISTFrameCount", 0);
            AverageCrossCorrelation = m_Subject.CreateEntry<double>("AverageCrossCorrelation", 0);
            AverageAutoCorrelation = m_Subject.CreateEntry<double>("AverageAutoCorrelation", 0);
            AverageEventsPerFrame = m_Subject.CreateEntry<double>("AverageEventsPerFrame", 0);
            NrOfFramesInQueue = m_Subject.CreateEntry<int>("NrOfFramesInQueue", 0);
            ParticleIntensityBinsize = m_Subject.CreateEntry<double>("ParticleIntensityBinsize", 10);
            TotalEventCount = m_Subject.CreateEntry<int>("TotalEventCount", 0);
            PhotonAverageInTotal = m_Subject.CreateEntry<double>("PhotonAverageInTotal", 0);
            RangeEventCount = m_Subject.CreateEntry<int>("RangeEventCount", 0);
            PhotonAverageInRange = m_Subject.CreateEntry<double>("PhotonAverageInRange", 0);
            EventsPerFrameAverage = m_Subject.CreateEntry<int>("EventsPerFrameAverage", 1);

            ActivateGISTViews = m_Subject.CreateEntry<int>("ActivateGISTViews", 1);

            // Both state flags start as false when the node is created.
            IsPumping = m_Subject.CreateEntry<bool>("IsPumping", false);
            EvaluateSingleFrame = m_Subject.CreateEntry<bool>("EvaluateSingleFrame", false);
        }
    }
}
