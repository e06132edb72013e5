/*
 * Reads and appends installation records in a text file, one record per line in the attribute form
 * of Installation.Render. Reading walks the file line by line, parses each line into an
 * Installation and lets an optional validator adjust it. It then passes the record to an
 * ICollector, which decides what is kept, e.g. every record in file order or only the last record
 * per name. Other collectors send records to several targets or append them to another
 * registration file. Errors while reading are reported to the runtime exception collector instead
 * of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VelmeTro.InternetUpdate.RuntimeBase.Registration
{
    /// <summary>
    /// a file in which installations are registered, one installation per line
    /// </summary>
    public class RegistrationFile
    {
        String filename;
        /// <summary>
        /// Used by the one-argument ReadInstallations. It may be null, in which case records are
        /// passed on unchanged.
        /// </summary>
        IValidator validator;

        public RegistrationFile (String filename) : this (filename, (IValidator)null)
        {
        }

        /// <summary>
        /// need to know the registration file path
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="validator">can be null</param>
        public RegistrationFile (String filename, IValidator validator)
        {
            this.filename = filename;
            this.validator = validator;
        }

        /// <summary>
        /// the file name under which it is saved
        /// </summary>
        internal String FileName
        {
            get { return filename; }
        }

        /// <summary>
        /// read the registration from the file.
        /// </summary>
        /// <param name="collector"></param>
        internal void ReadInstallations (ICollector collector)
        {
            ReadInstallations (collector, validator);
        }

        /// <summary>
        /// read the registration from the file and validate it
        /// </summary>
        /// <param name="collector"></param>
        internal void ReadInstallations (ICollector collector, IValidator validator)
        {
            // A missing file yields no records and no error.
            if (File.Exists (filename))
            {
                try
                {
                    using (StreamReader reader = File.OpenText (filename))
                    {
                        String line = "";
                        int lineno = 0;
                        while ((line = reader.ReadLine ()) != null)
                        {
                            lineno ++;
                            try
                            {
                                // Empty lines and comment lines give no attributes, so Factory
                                // returns null and nothing is collected.
                                Installation installation = Installation.Factory (Attributes.Parse (line));
                                if (installation != null)
                                {
                                    if (validator != null)
                                        validator.Validate (installation);
                                    collector.Add (installation);
                                }
                            }
                            catch (Exception e)
                            {
                                // A bad line is reported with its line number and file name, and
                                // reading goes on with the next line; the original exception is
                                // kept as the inner exception.
                                e = new Exception ("registration file error in line " + lineno + " in file " + filename + ": " + e.Message, e);
                                Runtime.ExceptionCollector.Add (e);
                            }
                        }

                        reader.Close ();
                    }
                }
                catch (Exception e)
                {
                    // An error opening or reading the file itself ends the read; records collected
                    // so far stay with the collector.
                    Runtime.ExceptionCollector.Add (e);
                }
            }
        }

        /// <summary>
        /// Every record in file order, including older lines for the same name.
        /// </summary>
        Installation [] AllInstallations
        {
            get
            {
                AllCollector _collector = new AllCollector ();
                ReadInstallations (_collector);
                return _collector.ToArray ();
            }
        }

        /// <summary>
        /// read the registered installations, the last entry per name wins
        /// </summary>
        public Installation [] Installations
        {
            get
            {
                // Array order follows the dictionary, not the file.
                StandardCollector _collector = new StandardCollector ();
                ReadInstallations (_collector);
                return _collector.ToArray ();
            }
        }

        /// <summary>
        /// add an entry at the end of the file
        /// </summary>
        /// <param name="installation"></param>
        public void Add (Installation installation)
        {
            if (installation != null)
            {
                // AppendText creates the file if needed. Because new lines go at the end, a later
                // line for the same name overrides earlier ones when read through
                // StandardCollector.
                using (StreamWriter writer = File.AppendText (filename))
                {
                    writer.WriteLine (Installation.Render (installation));
                    writer.Flush ();
                    writer.Close ();
                }
            }
        }

        /// <summary>
        /// Receives each record as it is read; implementations may keep, replace or forward it.
        /// </summary>
        public interface ICollector
        {
            void Add (Installation installation);
        }

        private class AllCollector:ICollector
        {
            private List<Installation> list;

            public AllCollector ()
            {
                list = new List<Installation> ();
            }

            public void Add (Installation installation)
            {
                if (installation != null)
                    list.Add (installation);
            }

            public Installation [] ToArray ()
            {
                return list.ToArray ();
            }
        }

        public interface IValidator
        {
            void Validate (Installation installation);
        }

        internal class StandardCollector:ICollector
        {
            /// <summary>
            /// Keyed by name with the default ordinal, case-sensitive comparer, so "App" and "app"
            /// are separate entries.
            /// </summary>
            Dictionary<String, Installation> dictionary = new Dictionary<string, Installation> ();

            public void Add (Installation installation)
            {
                // Records without a name are ignored. A repeated name replaces the stored record,
                // so the last one added wins.
                if (installation != null && installation.Name != null && installation.Name.Length > 0)
                {
                    if (dictionary.ContainsKey (installation.Name))
                        dictionary [installation.Name] = installation;
                    else
                        dictionary.Add (installation.Name, installation);
                }
            }

            public Installation [] ToArray ()
            {
                Installation [] array = new Installation [dictionary.Values.Count];
                dictionary.Values.CopyTo (array, 0);
                return array;
            }

            public Installation Find (String name)
            {
				return dictionary.ContainsKey (name) ? dictionary [name] : null;
            }

            /// <summary>
            /// Gives the live dictionary, so callers can remove entries, as DetectRegistrationFiles
            /// does.
            /// </summary>
            public Dictionary<String, Installation> Dictionary
            {
                get { return dictionary; }
            }

            /// <summary>
            /// Passes each stored record once to another collector; a null target is ignored.
            /// </summary>
            public void Collect(ICollector collector)
            {
				if (collector != null)
					foreach (Installation installation in dictionary.Values)
						collector.Add (installation);
            }
        }

        /// <summary>
        /// Forwards each record to the registered collectors in the order they were added; null
        /// collectors are never added.
        /// </summary>
        internal class MultiCollector:ICollector
        {
            List<ICollector> collectors;

            internal MultiCollector ()
            {
                collectors = new List<ICollector> ();
            }

            internal MultiCollector (ICollector collector1, ICollector collector2) : this ()
            {
                AddCollector (collector1);
                AddCollector (collector2);
            }

            public void AddCollector (ICollector collector)
            {
                if (collector != null)
                    collectors.Add (collector);
            }

            public void Add (Installation installation)
            {
                foreach (ICollector collector in collectors)
                    collector.Add (installation);
            }

        }

        /// <summary>
        /// Appends each received record as a new line of the given file, so reading another file
        /// into it copies records across.
        /// </summary>
        internal class RegistrationFileAdderCollector : ICollector
        {
            private RegistrationFile registrationFile;

            public RegistrationFileAdderCollector (RegistrationFile registrationFile)
            {
                this.registrationFile = registrationFile;
            }

            public void Add (Installation installation)
            {
                registrationFile.Add (installation);
            }
        }

        internal class InstallationFolderCompletion : IValidator
        {
            private String _defaultInstallationFolder;

            internal InstallationFolderCompletion (String defaultInstallationFolder)
            {
                this._defaultInstallationFolder = defaultInstallationFolder;
            }
            public void Validate (Installation installation)
            {
                // Fills in the default folder only when a record has no folder list or an empty
                // one; existing folders are left alone.
                if (installation != null)
                    if (installation.InstallationFolders == null || installation.InstallationFolders.Length < 1)
                        installation.InstallationFolders = new String [] { _defaultInstallationFolder };
            }
        }
    }
}
