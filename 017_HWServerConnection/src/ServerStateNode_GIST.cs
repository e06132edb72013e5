/*
 * Exposes the GIST part of the server state as typed entries under the node name "GIST". The
 * constructor passes StaticNodeName to the base ServerStateNode, then creates one entry per field
 * through CreateConnectedEntry, giving each its key and starting value. Fields typed
 * ITSubjectEntryReadOnly are exposed for reading only through this class, while ITSubjectEntry
 * fields are declared writable.
 */
namespace HWServerConnection
{
    public class ServerStateNode_GIST : ServerStateNode
    {
        /// <summary>
        /// The new modifier hides the base StaticNodeName, so this class and its callers get "GIST"
        /// through this type's name.
        /// </summary>
        static public new string StaticNodeName { get { return "GIST"; } }
        public ServerStateNode_GIST()
            : base(StaticNodeName)
        {
            // Each key string matches its field name, and the second argument is the starting
            // value: false, 0 or the empty string.
            CanDoGIST = CreateConnectedEntry<bool>("CanDoGIST", false);
            CurrentGISTStep = CreateConnectedEntry<int>("CurrentGISTStep", 0);
            IsGISTActive = CreateConnectedEntry<bool>("IsGISTActive", false);
            IsRunning = CreateConnectedEntry<bool>("IsRunning", false);
            GISTBlockID = CreateConnectedEntry<uint>("GISTBlockID", 0);
            PumpBlockID = CreateConnectedEntry<uint>("PumpBlockID", 0);
            AcquireBlockID = CreateConnectedEntry<uint>("AcquireBlockID", 0);
            PreviewBlockID = CreateConnectedEntry<uint>("PreviewBlockID", 0);
            AutomaticImageAcquisitionStartAtFrameCorrelation = CreateConnectedEntry<double>("AutomaticImageAcquisitionStartAtFrameCorrelation", 0);
            AutomaticImageAcquisitionStopAtFrame = CreateConnectedEntry<int>("AutomaticImageAcquisitionStopAtFrame", 0);
            AutomaticImageAcquisitionIsActive = CreateConnectedEntry<bool>("AutomaticImageAcquisitionIsActive", false);
            CopyPumpSettingsIsActive = CreateConnectedEntry<bool>("CopyPumpSettingsIsActive", false);
            MarkLocalizedEvents = CreateConnectedEntry<bool>("MarkLocalizedEvents", false);
            DetectionThreshold = CreateConnectedEntry<double>("DetectionThreshold", 0);
            PixelSizeInImage = CreateConnectedEntry<double>("PixelSizeInImage", 0);
            AutoEventControlIsActive = CreateConnectedEntry<bool>("AutoEventControlIsActive", false);
            AutoEventControlStartAtEventsPerFrame = CreateConnectedEntry<int>("AutoEventControlStartAtEventsPerFrame", 0);
            CanDoAutoEventControl = CreateConnectedEntry<bool>("CanDoAutoEventControl", false);
            CanDoAutoExposureControl = CreateConnectedEntry<bool>("CanDoAutoExposureControl", false);
            CameraGISTRegionSize = CreateConnectedEntry<double>("CameraGISTRegionSize", 0);
            CameraCurrentGISTGain = CreateConnectedEntry<double>("CameraCurrentGISTGain", 0);
            SyncPumpLUT = CreateConnectedEntry<string>("SyncPumpLUT", "");
            SyncAcquireLUT = CreateConnectedEntry<string>("SyncAcquireLUT", "");
        }

        /// <summary>
        /// These four status entries are declared read-only, so this type offers only reading of
        /// the capability, the current step, and the active and running flags.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoGIST;
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CurrentGISTStep;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsGISTActive;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsRunning;

        /// <summary>
        /// The four block IDs are read-only uint entries that start at 0.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> GISTBlockID;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> PumpBlockID;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> AcquireBlockID;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> PreviewBlockID;
        /// <summary>
        /// From here on the entries use the writable ITSubjectEntry type; after this point, only
        /// CameraGISTRegionSize and CameraCurrentGISTGain are read-only.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<double> AutomaticImageAcquisitionStartAtFrameCorrelation;
        public SoftwarePatterns.ITSubjectEntry<int> AutomaticImageAcquisitionStopAtFrame;
        public SoftwarePatterns.ITSubjectEntry<bool> AutomaticImageAcquisitionIsActive;
        public SoftwarePatterns.ITSubjectEntry<bool> CopyPumpSettingsIsActive;
        public SoftwarePatterns.ITSubjectEntry<bool> MarkLocalizedEvents;
        public SoftwarePatterns.ITSubjectEntry<double> DetectionThreshold;
        public SoftwarePatterns.ITSubjectEntry<double> PixelSizeInImage;
        public SoftwarePatterns.ITSubjectEntry<bool> AutoEventControlIsActive;
        public SoftwarePatterns.ITSubjectEntry<int> AutoEventControlStartAtEventsPerFrame;
        public SoftwarePatterns.ITSubjectEntry<bool> CanDoAutoEventControl;
        public SoftwarePatterns.ITSubjectEntry<bool> CanDoAutoExposureControl;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> CameraGISTRegionSize;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> CameraCurrentGISTGain;
        /// <summary>
        /// The two LUT entries hold strings and start empty.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<string> SyncPumpLUT;
        public SoftwarePatterns.ITSubjectEntry<string> SyncAcquireLUT;
    }
}
