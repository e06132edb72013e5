/*
 * Singleton parameter store, registered under UserSettings / MarkAndFind, that holds one directory
 * path.
 */
using System;
using SoftwarePatterns;
using CommonDataStructures;

namespace GUISubject.ParameterSafes
{
    public class ParameterSafe_UserSettings : ParameterSafe
    {
        /// <summary>
        /// Created together with the class, so Instance never returns null.
        /// </summary>
        static private ParameterSafe_UserSettings m_Instance = new ParameterSafe_UserSettings();

        public string MarkAndFindDirectory;

        private ParameterSafe_UserSettings()
            : base(ESystem.eAllSystems, "UserSettings", "MarkAndFind")
        {
        }

        public static ParameterSafe_UserSettings Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// A version other than 1 is only traced; the directory is still serialized under
        /// MAFDirectory.
        /// </summary>
        public override void OnSerialize(ParameterSafeArchive ar)
        {
            const int iMajorVersion = 1;

            if (ar.SerializeAndCheckVersion(iMajorVersion) != 1)
            {
                DebugSystem.Trace("Wrong Version in " + GetType().ToString() + "::OnSerialize\r\n");
            }
            ar.SerializeParam("MAFDirectory", ref MarkAndFindDirectory);
        }

        /// <summary>
        /// Restores the directory to the application's default save path.
        /// </summary>
        public override void Reset()
        {
            MarkAndFindDirectory = AppEnvironment.GetDefaultSavePath();
        }
    }
}
