/*
 * Keeps the load/save dialog's last filters and folders plus the data-export settings in one
 * shared instance, and mirrors the export settings to the server's Acquire node. OnSerialize both
 * stores and loads; on load it repairs missing folders and pushes the export values to the server.
 * The export flag getters read the server's current value and cache it in the field, so a later
 * store writes what the server last reported.
 */
using System;
using System.IO;
using System.Drawing.Imaging;

using HWServerConnection;
using SoftwarePatterns;
using CommonDataStructures;
using CommonDataStructures.License;

namespace GUISubject.ParameterSafes
{
    public class ParameterSafe_ImageProcessingCommands : ParameterSafe
    {
        private static ParameterSafe_ImageProcessingCommands m_Instance = new ParameterSafe_ImageProcessingCommands();

        public string LastLoadFiler;
        public string LastLoadDirectory;
        public string LastSaveFiler;
        private string m_LastSaveDirectory;

        public string LastSaveDirectory
        {
            get 
            {
                // A stored folder that no longer exists is replaced by the default save path, and
                // that replacement is kept for later reads and for serialization.
                if (!Directory.Exists(m_LastSaveDirectory))
                    m_LastSaveDirectory = AppEnvironment.GetDefaultSavePath();
                return m_LastSaveDirectory; 
            }
            set { m_LastSaveDirectory = value; }
        }

        private string m_ExportDirectory;
        private bool m_DeleteExportedExperiments;
        private bool m_bDoExportXLIF;
        private bool m_bAutoExporterDLLState;

        public string ExportDirectory
        {
            get
            {
                if (!Directory.Exists(m_ExportDirectory))
                    m_ExportDirectory = AppEnvironment.GetDefaultExportPath();
                return m_ExportDirectory; 
            }
            set { m_ExportDirectory = value; }
        }

        public bool DeleteExportedExperiments
        {
            get 
            {
                // Reading overwrites the field with the server's value, so a value given to the
                // setter is replaced once the getter runs; the two flags below behave the same
                // way.
                return (m_DeleteExportedExperiments = 
                    (bool)ServerStateNode_Root.Instance.Acquire.DeleteExportedExperiments.Get());
            }
            set { m_DeleteExportedExperiments = value; }
        }

        public bool DoExportXLIF
        {
            get 
            {
                return (m_bDoExportXLIF =
                    (bool)ServerStateNode_Root.Instance.Acquire.DoExportXLIF.Get());

            }
            set { m_bDoExportXLIF = value; }
        }

        public bool AutoExporterDLLState
        {
            get 
            {
                return (m_bAutoExporterDLLState =
                    (bool)ServerStateNode_Root.Instance.Acquire.AutoExporterDLLState.Get());
            }
            set { m_bAutoExporterDLLState = value; }
        }

        /// <summary>
        /// Makes sure the user's DataExporter folder exists and gives it a LIF2OME.xml copied from
        /// beside the LCS path when it has none; an existing user file is never replaced.
        /// </summary>
        private ParameterSafe_ImageProcessingCommands()
            : base(ESystem.eAllSystems, "ImageProcessing", "LoadSave")
        {
            string sIniPath = AppEnvironment.GetUserDataPath() + @"\" + "DataExporter";
            if (!Directory.Exists(sIniPath))
                Directory.CreateDirectory(sIniPath);
            string sIniFile = sIniPath + @"\" + "LIF2OME.xml";
            if (!File.Exists(sIniFile))
            {
                string sDefFile = Path.GetDirectoryName(AppEnvironment.GetLCSPath()) + @"\" + "LIF2OME.xml";
                if (File.Exists(sDefFile))
                    File.Copy(sDefFile, sIniFile);
            }
        }

        public static ParameterSafe_ImageProcessingCommands Instance
        {
            get { return m_Instance; }
        }

        // Version 1	First version
        public override void OnSerialize(ParameterSafeArchive ar)
        {
            // A version other than 1 is only traced, and the same fields are serialized anyway.
            if (ar.SerializeAndCheckVersion(1) != 1)
                DebugSystem.Trace("Wrong Version in " + this.GetType().ToString() + "::OnSerialize\r\n");

            ar.SerializeParam("LastLoadFiler", ref LastLoadFiler);
            ar.SerializeParam("LastLoadDirectory", ref LastLoadDirectory);
            ar.SerializeParam("LastSaveFiler", ref LastSaveFiler);
            ar.SerializeParam("LastSaveDirectory", ref m_LastSaveDirectory);
            ar.SerializeParam("ExportDirectory", ref m_ExportDirectory);
            ar.SerializeParam("DeleteExportedExperiments", ref m_DeleteExportedExperiments);
            // Afterwards the flag is forced to match the RemoteStiching license: true without it
            // becomes false, false with it becomes true. This also runs when storing, after the
            // value has been written.
            ar.SerializeParam("DoExportXLIF", ref m_bDoExportXLIF);
            // Check for a valid license
            if (m_bDoExportXLIF != MainLicenseChecker.HasLicenseKey("RemoteStiching"))
                if (m_bDoExportXLIF)
                {
                    DebugSystem.Trace("m_bDoExportXLIF is true but \"RemoteStiching\" license not!\r\n");
                    m_bDoExportXLIF = false;
                }
                else
                {
                    DebugSystem.Trace("Enabling XLIF export\r\n");
                    m_bDoExportXLIF = true;
                }
            ar.SerializeParam("AutoExporterDLLState", ref m_bAutoExporterDLLState);
            // Only on load: missing folders fall back to defaults (the export folder to D:\), and
            // the loaded values are pushed to the server.
            if (!ar.IsStoring)
            {
                ValidateFolder(ref m_LastSaveDirectory, AppEnvironment.GetDefaultSavePath());
                ValidateFolder(ref m_ExportDirectory, @"D:\");
                ServerStateNode_Root.Instance.Acquire.ExportDirectory.Set(m_ExportDirectory);
                ServerStateNode_Root.Instance.Acquire.DeleteExportedExperiments.Set(m_DeleteExportedExperiments);
                ServerStateNode_Root.Instance.Acquire.DoExportXLIF.Set(m_bDoExportXLIF);
                // The exporter state is changed through a toggle entry, so when the loaded state
                // differs from the server's, the toggle is set to the opposite of its current
                // value to flip it once.
                if (m_bAutoExporterDLLState != (bool)ServerStateNode_Root.Instance.Acquire.AutoExporterDLLState.Get())
                    ServerStateNode_Root.Instance.Acquire.ToggleAutoExporterDLLState.Set(
                        !(bool)ServerStateNode_Root.Instance.Acquire.ToggleAutoExporterDLLState.Get());
            }
        }

        /// <summary>
        /// Replaces a folder that does not exist with sDefault and returns whether the original
        /// existed.
        /// </summary>
        private bool ValidateFolder(ref string sFolder, string sDefault)
        {
            if (!Directory.Exists(sFolder))
            {
                sFolder = sDefault;
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Restores the load/save defaults; the export folder and flags are left as they are.
        /// </summary>
        public override void Reset()
        {
            LastLoadFiler = "lif";
            LastLoadDirectory = "";
            LastSaveFiler = "lif";
            m_LastSaveDirectory = AppEnvironment.GetDefaultSavePath();
        }
    }
}
