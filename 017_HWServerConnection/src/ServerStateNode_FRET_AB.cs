using SoftwarePatterns;

namespace HWServerConnection
{	
    //<summary>
    //Defines the sms node for the confocal acquiring
    //</summary>
    public class ServerStateNode_FRET_AB : ServerStateNode
	{
        /// <summary>
        /// This string is the name the node is registered under, so it must match the name the
        /// server publishes.
        /// </summary>
        public static string StaticNodeName
        {
            get
            {
                return "FRET_AB";
            }
        }

        /// <summary>
        /// Constructor.
        /// Use this constructor when no connection to a DataContainer should be set.
        /// </summary>
        public ServerStateNode_FRET_AB()
            : base(StaticNodeName)
        {
            // Each entry's string key must match the server-side name exactly; the second argument
            // is the value used until the server sends one.
            CurrentFRET_AB_Step = CreateConnectedEntry<int>("CurrentFRET_AB_Step", 0);
            CanDoRegulator = CreateConnectedEntry<bool>("CanDoRegulator", false);
            IsRegulator = CreateConnectedEntry<bool>("IsRegulator", false);
			//tfs4330:
			NumberOfBleachFrames = CreateConnectedEntry<int>("NumberOfBleachFrames", 1);
			// cfsto120:
            RegulatorIntensity = CreateConnectedEntry<double>("RegulatorIntensity", 0.5);
			// The key is spelled "IsSequentialSetupSepActive" and must stay that way to connect to
			// the server entry, even though the field name differs.
			IsSequentialSetupStepActive = CreateConnectedEntry<bool>("IsSequentialSetupSepActive", false);
            // new tfs5803
            CanDoDonor = CreateConnectedEntry<bool>("CanDoDonor", false);
            CanDoAcceptor = CreateConnectedEntry<bool>("CanDoAcceptor", false);
            CanDoBleach = CreateConnectedEntry<bool>("CanDoBleach", false);
            CanDoAcquire = CreateConnectedEntry<bool>("CanDoAcquire", false);
            CanDoEvaluation = CreateConnectedEntry<bool>("CanDoEvaluation", false);
		// Reports whether the acceptor-bleaching workflow is available at all; it starts false
		// until the server reports otherwise.
		CanDoFRET_AB = CreateConnectedEntry<bool>("CanDoFRET_AB", false);
        }


		public ITSubjectEntryReadOnly<int> CurrentFRET_AB_Step;
        public ITSubjectEntryReadOnly<bool> CanDoRegulator;
        public ITSubjectEntryReadOnly<bool> IsRegulator;
		//tfs4330:
		public ITSubjectEntry<int> NumberOfBleachFrames; //info about bleaching frame number used in rename option of evaluated image windows
		// cfsto120:
		public ITSubjectEntryReadOnly<double> RegulatorIntensity; //info about regulator intensity
		public ITSubjectEntry<bool> IsSequentialSetupStepActive; // info, if sequential setup is active
        public ITSubjectEntryReadOnly<bool> CanDoDonor;
        public ITSubjectEntryReadOnly<bool> CanDoAcceptor;
        public ITSubjectEntryReadOnly<bool> CanDoBleach;
        public ITSubjectEntryReadOnly<bool> CanDoAcquire;
        public ITSubjectEntryReadOnly<bool> CanDoEvaluation;
		public ITSubjectEntryReadOnly<bool> CanDoFRET_AB;

	}
}
