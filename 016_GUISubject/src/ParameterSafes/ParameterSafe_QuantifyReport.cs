/*
 * Keeps the quantify report's last save directory as a persisted parameter through one shared
 * instance. The archive both saves and loads through OnSerialize, a missing directory falls back
 * to the default save path on load, and Reset restores that default.
 */
using System;
using CommonDataStructures;
using TaldeVel;
using ImageConversion;
using ImageConversion.Markers;
using SoftwarePatterns;
using System.IO;

namespace GUISubject.ParameterSafes
{
    /// <summary>
    /// Class to save quantification report parameters.
    /// </summary>
    public class ParameterSafe_QuantifyReport : ParameterSafe
    {
        /// <summary>
        /// Loaded or saved by OnSerialize; after a load it always names an existing directory.
        /// </summary>
        public string LastSaveDirectory;

        #region singleton implementation
        /// <summary>
        /// Created eagerly when the class is first used; the private constructor keeps this the
        /// only instance.
        /// </summary>
        private static ParameterSafe_QuantifyReport m_Instance = new ParameterSafe_QuantifyReport();

        public static ParameterSafe_QuantifyReport Instance
        {
            get { return m_Instance; }
        }

        private ParameterSafe_QuantifyReport()
            : base(ESystem.eAllSystems, "Quantify", "Report")
        { }
        #endregion

        /// <summary>
        /// Round-trips the enum through an int, so the same call works for storing and loading.
        /// </summary>
        public void SerializeParam(ParameterSafeArchive ar, string Name, ref MarkerEntryDockingLocations Value)
        {
            int tmpValue = (int)Value;
            ar.SerializeParam(Name, ref tmpValue);
            Value = (MarkerEntryDockingLocations)tmpValue;
        }

        public override void OnSerialize(ParameterSafeArchive ar)
        {
            // A version other than 1 is only traced; the field is still read in the current
            // layout.
            int dwVersion = ar.SerializeAndCheckVersion(1);

            if (dwVersion != 1)
                DebugSystem.Trace("Wrong Version in " + this.GetType().ToString() + "::OnSerialize\r\n");

            ar.SerializeParam("LastSaveDirectory", ref LastSaveDirectory);

            // Applies only when loading: a null or no-longer-existing directory is replaced by the
            // default save path.
            if (!ar.IsStoring && !System.IO.Directory.Exists(LastSaveDirectory))
            	LastSaveDirectory = AppEnvironment.GetDefaultSavePath();
        }

        public override void Reset()
        {
           LastSaveDirectory  = AppEnvironment.GetDefaultSavePath();
        }
    }
}
