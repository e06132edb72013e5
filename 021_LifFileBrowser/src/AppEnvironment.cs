/*
 * Builds the per-user data folder under the roaming application-data directory and returns its
 * path without a trailing separator. It creates a fixed subfolder, then one named by the
 * application-name resource, each only if missing.
 */
namespace LifFileBrowser
{
    using System;
    using System.IO;

    public class AppEnvironment
    {
        public static string GetLifBrowserUserDataPath()
        {
            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            specialFolder = specialFolder + @"\VelmeTro";
            if (!Directory.Exists(specialFolder))
            {
                Directory.CreateDirectory(specialFolder);
            }
            specialFolder = specialFolder + @"\" + LifFileBrowser.Properties.Resources.ID_APP_NAME;
            if (!Directory.Exists(specialFolder))
            {
                Directory.CreateDirectory(specialFolder);
            }
            return specialFolder;
        }
    }
}
