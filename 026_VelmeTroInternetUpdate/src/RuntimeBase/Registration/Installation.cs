/*
 * Holds one registered application with its name, version, installation folders, registration
 * time, registrar and deleted flag, and converts it to and from a registration-file line. The
 * attribute constructor reads the attributes produced by Attributes.Parse. Factory drops records
 * without a name. Render writes the fields back in a fixed order through Attributes.Render.
 */
using System;
using System.Reflection;

namespace VelmeTro.InternetUpdate.RuntimeBase.Registration
{
    /// <summary>
    /// There can be more than one registered applications within one .exe
    /// This class represents a logical registration entry
    /// </summary>
    public class Installation:IUpdatableBase
    {
        public Installation (String name)
        {
            this.Name = name;
            // A new record is stamped with the local time and with the name of the executing
            // assembly as registrar.
            this.RegistrationTime = DateTime.Now;
            this.Registrar = Assembly.GetExecutingAssembly ().GetName ().Name;
            this.Deleted = false;
        }

        /// <summary>
        /// result from parsing a line of a registration file
        /// </summary>
        /// <param name="attributes"></param>
        public Installation (Attribute [] attributes)
        {
            Deleted = false;
            foreach (Attribute attribute in attributes)
            {
                if (attribute != null)
                {
                    // Names match case-insensitively and unknown names are ignored. When a name
                    // repeats, the later attribute wins.
                    switch (attribute.AttributeName.ToLower ())
                    {
                        case "name":
                            Name = attribute.AttributeValue;
                            break;
                        case "version":
                            Version = attribute.AttributeValue;
                            break;
                        case "installationfolders":
                            InstallationFolders = attribute.AttributeValues;
                            break;
                        case "installationfolder":
                            // The singular form keeps only the first value, wrapped in a
                            // one-element list.
                            InstallationFolders = new String [] { attribute.AttributeValue };
                            break;
                        case "registrationtime":
                            DateTime t;
                            // A time that does not parse leaves RegistrationTime at its default
                            // value.
                            if (DateTime.TryParse (attribute.AttributeValue, out t))
                                RegistrationTime = t;
                            break;
                        case "registrar":
                            Registrar = attribute.AttributeValue;
                            break;
                        case "deleted":
                            // Values starting with Y, "true" in any case, or "1" set the flag;
                            // anything else, e.g. "no" or "0", clears it.
                            Deleted = attribute.AttributeValue.StartsWith ("Y", StringComparison.InvariantCultureIgnoreCase)
                                || attribute.AttributeValue.ToLower() == "true"
                                || attribute.AttributeValue == "1";
                            break;
                    }
                }
            }
        }

        public String Name { get; set; }
        public String Registrar { get; set; }
        /// <summary>
        /// an updater can manage several versions
        /// </summary>
        public String Version { get; set; }
        /// <summary>
        /// one version can be installed in different folders
        /// </summary>
        public String [] InstallationFolders { get; set; }
        public DateTime RegistrationTime { get; set; }
        public Boolean Deleted { get; set; }

        /// <summary>
        /// create an installation record from an attribute array
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public static Installation Factory (Attribute [] attributes)
        {
            Installation installation = new Installation (attributes);
            // Without a non-empty name a record cannot be keyed by the collectors, so null is
            // returned and the line is skipped.
            if (installation.Name == null || installation.Name.Length <= 0)
                return null;
            return installation;
        }

        /// <summary>
        /// serialize
        /// </summary>
        /// <param name="This"></param>
        /// <returns></returns>
        public static String Render (Installation This)
        {
            if (This == null)
                return null;

            // The time is written as UTC in the sortable "u" format, which DateTime.TryParse reads
            // back. Deleted is written only when true, because the null entry is skipped by
            // Attributes.Render. A null version is written as empty quotes, and a null folder list
            // as a bare name and colon.
            return Attributes.Render (new Attribute [] {
                new Attribute ("Name", This.Name),
                new Attribute ("Version", This.Version),
                new Attribute ("InstallationFolders", This.InstallationFolders),
                new Attribute ("RegistrationTime", This.RegistrationTime.ToUniversalTime ().ToString ("u")),
                new Attribute ("Registrar", This.Registrar),
				This.Deleted ? new Attribute("Deleted", "true") : null
                });
        }
    }
}
