using System;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// Name, edition, service pack, version and word size of the running operating system, for
    /// log headers and the system checks.
    /// </summary>
    public static class OSInfo
    {
        /// <summary>
        /// Windows names by version ("Windows XP", "Windows 7", ...); other systems give their
        /// platform name.
        /// </summary>
        public static string GetName
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                {
                    return os.Platform.ToString();
                }
                Version v = os.Version;
                if (v.Major == 5 && v.Minor == 0) return "Windows 2000";
                if (v.Major == 5) return "Windows XP";
                if (v.Major == 6 && v.Minor == 0) return "Windows Vista";
                if (v.Major == 6 && v.Minor == 1) return "Windows 7";
                if (v.Major == 6 && v.Minor == 2) return "Windows 8";
                if (v.Major == 6 && v.Minor == 3) return "Windows 8.1";
                if (v.Major == 10) return "Windows 10";
                return "Windows NT " + v.ToString(2);
            }
        }

        public static string GetEdition
        {
            get { return Environment.OSVersion.VersionString; }
        }

        public static string GetServicePack
        {
            get { return Environment.OSVersion.ServicePack; }
        }

        public static string GetVersionString
        {
            get { return Environment.OSVersion.Version.ToString(); }
        }

        public static int GetBits
        {
            get { return Environment.Is64BitOperatingSystem ? 64 : 32; }
        }
    }
}
