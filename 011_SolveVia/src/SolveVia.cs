using System;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Reflection;
using System.Globalization;

using SolveVia.Common;
using SolveVia.CommandParser;

namespace SolveVia
{
    /// <summary>
    /// Is used by the client to hold its socket and receive buffer (clientside)
    /// </summary>
    public class SocketPacketClient
    {
        /// <summary>
        /// Set by the owner before any receive; this class never assigns it, so it is null until
        /// then.
        /// </summary>
        public System.Net.Sockets.Socket thisSocket;
        /// <summary>
        /// Fixed 256 KiB (262144 bytes) buffer per packet; a receive can return at most this many
        /// bytes in one call.
        /// </summary>
        public byte[] dataBuffer = new byte[262144];
    };

    /// <summary>
    /// Get the version of SolveVia. (SCA400 communication)
    /// </summary>
    public static class Version
    {
        /// <summary>
        /// Get the description of this assembly.
        /// </summary>
        /// <returns>SolveVia assemply description.</returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public static string AssemblyDescription()
        {
            // FullName of the running assembly, used below to load it again by name.
            string aktuelleVersion = System.Reflection.Assembly.GetExecutingAssembly().FullName;

            if (aktuelleVersion != null)
            {
                // Loading by full name resolves to the assembly that is already executing, so the
                // attributes read are this library's own.
                Assembly assembly = Assembly.Load(aktuelleVersion);
                Object[] valuesOfCustomAttrubutes = assembly.GetCustomAttributes(true);

                foreach (Attribute attribute in valuesOfCustomAttrubutes)
                {
                    // Only the first AssemblyDescriptionAttribute found is returned; other
                    // attributes are skipped.
                    if (attribute is System.Reflection.AssemblyDescriptionAttribute)
                    {
                        return (attribute as AssemblyDescriptionAttribute).Description;
                    }
                }
            }

            // Falls back to the fixed text "unknown" when no description attribute exists.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", "unknown");
        }

        /// <summary>
        /// Get the version of this assembly.
        /// </summary>
        /// <returns>Assemply version.</returns>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public static string AssemblyVersion()
        {
            string assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", assemblyVersion);
        }

        /// <summary>
        /// Get the version as number.
        /// </summary>
        /// <returns>Returns version number.</returns>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public static string VersionAsNumber()
        {
            // Returns the same text as AssemblyVersion; the format only copies it.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", AssemblyVersion());
        }

        /// <summary>
        /// Get the full version and description as string.
        /// </summary>
        /// <returns>Version and description as string.</returns>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public static string All()
        {
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "Version {0} -- {1}", AssemblyVersion(), AssemblyDescription());
        }
    }
}
