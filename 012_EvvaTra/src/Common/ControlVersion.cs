/*
 * Builds version and description strings for the assembly that contains this class, read through
 * reflection. All joins the other two results into one line. VersionAsNumber gives back exactly
 * the AssemblyVersion string, because formatting with a lone {0} passes the text through
 * unchanged.
 */
using System;

namespace EvvaTra.Common
{
    public static class ControlVersion
    {
        public static string AssemblyDescription()
        {
            // get description
            string assemblyName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
            if (assemblyName != null)
            {
                // Loads the assembly again by its full name and scans its custom attributes,
                // inherited ones included. The first AssemblyDescriptionAttribute found wins; an
                // assembly without one falls through to "unknown".
                System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(assemblyName);
                object[] customAttributes = assembly.GetCustomAttributes(true);
                foreach (Attribute attribute in customAttributes)
                {
                    System.Reflection.AssemblyDescriptionAttribute descriptionAttribute = attribute as System.Reflection.AssemblyDescriptionAttribute;
                    if (descriptionAttribute != null)
                    {
                        return descriptionAttribute.Description;
                    }
                }
            }

            // didn't find a description, return "unknown"
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", "unknown");
        }

        // get assembly version
        public static string AssemblyVersion()
        {
            // get version
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // return version
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", version);
        }

        // get assembly version as number
        public static string VersionAsNumber()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", AssemblyVersion());
        }

        // get assembly version and description
        public static string All()
        {
            // Gives text of the form "Version <dotted version> -- <description>", so with no
            // description attribute the tail reads "unknown".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Version {0} -- {1}", AssemblyVersion(), AssemblyDescription());
        }
    } // end class ControlVersion
} // end namespace EvvaTra.Common
