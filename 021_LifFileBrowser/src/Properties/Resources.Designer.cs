namespace LifFileBrowser.Properties
{
    using System;
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The program's own resources: the strings of Resources.resx and the embedded images.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("LifFileBrowser.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string ID_APP_NAME
        {
            get { return ResourceManager.GetString("ID_APP_NAME"); }
        }

        internal static string ID_COPYRIGHT
        {
            get { return ResourceManager.GetString("ID_COPYRIGHT"); }
        }

        internal static string ID_CannotOpen
        {
            get { return ResourceManager.GetString("ID_CannotOpen"); }
        }

        internal static string ID_CannotOpen_CorruptData
        {
            get { return ResourceManager.GetString("ID_CannotOpen_CorruptData"); }
        }

        internal static string ID_Open_Title
        {
            get { return ResourceManager.GetString("ID_Open_Title"); }
        }

        internal static Bitmap _063_overlay
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("LifFileBrowser.Properties._063_overlay.png")); }
        }
    }
}
