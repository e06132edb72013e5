using System.Reflection;

namespace RenvaVel.Common
{
    /// <summary>
    /// Version and description of the RenvaVel assembly, for the version texts of the
    /// applications (EvvaTra.Common.ControlVersion gives those of EvvaTra).
    /// </summary>
    public static class ControlVersion
    {
        public static string AssemblyDescription()
        {
            object[] attributes = typeof(ControlVersion).Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            return attributes.Length > 0 ? ((AssemblyDescriptionAttribute)attributes[0]).Description : "unknown";
        }

        public static string VersionAsNumber()
        {
            return typeof(ControlVersion).Assembly.GetName().Version.ToString();
        }
    }
}
