/*
 * Holds the FLIM state node as typed connected entries: capability flags, run status, counts per
 * second and per molecule for several channels, detector choice, acquisition settings, measurement
 * naming, comment and info text, and two micro FLIM white light laser flags. The constructor
 * creates each entry by key with a start value through CreateConnectedEntry. Status and count
 * entries are read-only through their fields. The detector choice, acquisition settings, base
 * name, run count and comment are writable.
 */
using System;

namespace HWServerConnection
{
    public class ServerStateNode_FLIM :ServerStateNode
    {
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFLIM;
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CurrentFLIMStep;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsFLIMActive;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsRunning;
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CountsPerSecond;
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CountsPerSecond2Chan;
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CountsPerSecond3Chan;
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CountsPerSecond4Chan;
        public SoftwarePatterns.ITSubjectEntryReadOnly<float> CountsPerMolecule;
        public SoftwarePatterns.ITSubjectEntryReadOnly<float> CountsPerMolecule2Chan;
        /// <summary>
        /// UInt64 gives the per-pixel display count a wider range than int; the start value 0
        /// converts to it because T is given.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<UInt64> DisplayPhotonCountPerPixel;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoInternFlimDetector;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoExternFlimDetector;
        public SoftwarePatterns.ITSubjectEntry<bool> IsInternFlimDetectorUsed;
        public SoftwarePatterns.ITSubjectEntry<int> AcquisitionTimeMode;
        public SoftwarePatterns.ITSubjectEntry<double> ImageDuration;
        public SoftwarePatterns.ITSubjectEntry<int> FrameRepetition;
        public SoftwarePatterns.ITSubjectEntry<int> MaxPhotonCountPerPixel;
        public SoftwarePatterns.ITSubjectEntry<string> BaseNameMeasurement;
        public SoftwarePatterns.ITSubjectEntry<int> RunCount;
        public SoftwarePatterns.ITSubjectEntry<string> Comment;
        public SoftwarePatterns.ITSubjectEntryReadOnly<string> InfoText;

        //micro FLIM WHITE LIGHT LASER:
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoMicroFLIMWLL;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsMicroFLIMWLL;

        public static string StaticNodeName { get { return "FLIM"; } }

        public ServerStateNode_FLIM():
            base(StaticNodeName)
        {
            // CanDoFLIM starts true, while the other capability flags in this node start false.
            CanDoFLIM = CreateConnectedEntry<bool>("CanDoFLIM", true);
            CurrentFLIMStep = CreateConnectedEntry<int>("CurrentFLIMStep", 0);
            IsFLIMActive = CreateConnectedEntry<bool>("IsFLIMActive", false);
            IsRunning = CreateConnectedEntry<bool>("IsRunning", false);
            CountsPerSecond = CreateConnectedEntry<int>("CountsPerSecond", 0);
            // The int literal 0 becomes 0.0f because T is given as float.
            CountsPerMolecule = CreateConnectedEntry<float>("CountsPerMolecule", 0);
            CountsPerSecond2Chan = CreateConnectedEntry<int>("CountsPerSecond2Chan", 0);
            CountsPerSecond3Chan = CreateConnectedEntry<int>("CountsPerSecond3Chan", 0);
            CountsPerSecond4Chan = CreateConnectedEntry<int>("CountsPerSecond4Chan", 0);
            CountsPerMolecule2Chan = CreateConnectedEntry<float>("CountsPerMolecule2Chan", 0);
            DisplayPhotonCountPerPixel = CreateConnectedEntry<UInt64>("DisplayPhotonCountPerPixel", 0);
            CanDoInternFlimDetector = CreateConnectedEntry<bool>("CanDoInternFlimDetector", false); 
            CanDoExternFlimDetector = CreateConnectedEntry<bool>("CanDoExternFlimDetector", false); 
            IsInternFlimDetectorUsed = CreateConnectedEntry<bool>("IsInternFlimDetectorUsed", true);
            // AcquisitionTimeMode, ImageDuration, FrameRepetition and MaxPhotonCountPerPixel are
            // writable settings, and all of them start at 0.
            AcquisitionTimeMode = CreateConnectedEntry<int>("AcquisitionTimeMode", 0);
            ImageDuration = CreateConnectedEntry<double>("ImageDuration", 0);
            FrameRepetition = CreateConnectedEntry<int>("FrameRepetition", 0);
            MaxPhotonCountPerPixel = CreateConnectedEntry<int>("MaxPhotonCountPerPixel", 0);
            BaseNameMeasurement = CreateConnectedEntry<string>("BaseNameMeasurement", "");
            RunCount = CreateConnectedEntry<int>("RunCount", 0);
            Comment = CreateConnectedEntry<string>("Comment", "");
            InfoText = CreateConnectedEntry<string>("InfoText", "");

            // micro FLIM white light laser:
            CanDoMicroFLIMWLL  = CreateConnectedEntry<bool>("CanDoMicroFLIMWLL",  false );
            // Both white light laser flags are read-only through their fields and start false.
            IsMicroFLIMWLL     = CreateConnectedEntry<bool>("IsMicroFLIMWLL",     false );
        }
       
        
    }
}
