/*
 * Helper routines for paths, file searches and command lines. ResolvePath expands %name%
 * placeholders through an IVariableResolver, by default one that maps names of
 * Environment.SpecialFolder to folder paths. FindMatchingFiles turns a possibly relative wildcard
 * pattern into file paths under a base directory, optionally filtered by an IExclusions. The
 * pattern may list alternatives separated by '|'. ToArgumentsString joins arguments into one
 * quoted command-line string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VelmeTro.InternetUpdate.RuntimeBase
{
    class RuntimeTools
    {
        internal interface IVariableResolver
        {
            String ResolveVariable(String variable);
        }

        private class EnvironmentVariableResolver : IVariableResolver
        {
            private static String ResolveVariable_PreDotNet4(String variable)
            {
                // The fallback knows only ProgramFilesX86. It tries the ProgramFiles(x86)
                // environment variable, then the ProgramFiles folder. Any other name resolves to
                // an empty string, so its placeholder simply disappears.
                if (variable.Equals("ProgramFilesX86", StringComparison.InvariantCultureIgnoreCase))
                {
                    variable = "ProgramFiles(x86)";
                    String value = Environment.GetEnvironmentVariable(variable);
                    if (!String.IsNullOrEmpty(value))
                        return value;
                    try
                    {
                        return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    }
                    // if on Windows 32, ArgumentException "Illegal enum value"
                    catch (ArgumentException)
                    {
                    }
                }
                return "";
            }

            public String ResolveVariable(String variable)
            {
                try
                {
                    // Enum.Parse matches the name case-insensitively, so %programfiles% and
                    // %ProgramFiles% give the same folder. An unknown name, or a value
                    // GetFolderPath rejects, raises ArgumentException and goes to the fallback.
                    return Environment.GetFolderPath((Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), variable, true));
                }
                catch (ArgumentException)
                {
                    return ResolveVariable_PreDotNet4(variable);
                }
            }
        }

        public static String ResolvePath(String path)
        {
            return ResolvePath(path, new EnvironmentVariableResolver());
        }

        public static String[] ResolvePaths(String[] paths)
        {
            return ResolvePaths(paths, new EnvironmentVariableResolver());
        }

        public static String[] ResolvePaths(String[] paths, IVariableResolver resolver)
        {
            if (paths != null)
            {
                String[] result = new String[paths.Length];
                // Each path is resolved separately; a null array gives null, and the result keeps
                // the same length and order.
                for (int i = 0; i < paths.Length; ++i)
                    result[i] = ResolvePath(paths[i], resolver);
                return result;
            }
            return null;
        }

        public static String ResolvePath(String path, IVariableResolver resolver)
        {
            int cursor = 0, per = 0;
            StringBuilder builder = new StringBuilder();

            // Scans for pairs of '%'. Text before a pair is copied, the name between them goes to
            // the resolver, and the cursor moves past the closing '%'. Trace: %ProgramFiles%\App
            // resolves ProgramFiles, sets cursor to 14 and appends \App after the loop.
            while (per < path.Length && (per = path.IndexOf('%', cursor)) >= 0)
            {
                if (per > cursor)
                    builder.Append(path.Substring(cursor, per - cursor));
                per++;
                if (per < path.Length)
                {
                    int per2 = path.IndexOf('%', per);
                    // An opening '%' without a closing one throws ArgumentException; two adjacent
                    // '%' pass an empty name to the resolver.
                    if (per2 < 0)
                        throw new ArgumentException("missing % in path " + path);

                    builder.Append(resolver.ResolveVariable(path.Substring(per, per2 - per)));

                    per = cursor = per2 + 1;
                }
            }

            if (cursor < path.Length)
                builder.Append(path.Substring(cursor));

            return builder.ToString();
        }

        public interface IExclusions
        {
            Boolean Exclude(String filename);
        }

        public static String[] FindMatchingFiles(String localBaseDir, String pattern, IExclusions exclusions)
        {
            return FindMatchingFiles(localBaseDir, pattern, exclusions, false);
        }

        public static String[] FindMatchingFiles(String localBaseDir, String pattern, IExclusions exclusions, Boolean flagDeep)
        {
            // Alternatives only work after the first wildcard, and the text before it is a shared
            // prefix. E.g. logs\*.txt|*.log searches logs\*.txt and logs\*.log and concatenates
            // the results, so a file matching two alternatives appears twice.
            if (pattern.IndexOf('|') >= 0)
            {
                List<String> results = new List<String>();
                int cpat = pattern.IndexOfAny("*?".ToCharArray());
                // With '|' but no wildcard, the pattern goes unchanged to the standard search.
                if (cpat >= 0)  
                {
                    String[] orPatterns = pattern.Substring(cpat).Split("|".ToCharArray());
                    String prefix = pattern.Substring(0, cpat);
                    foreach (String orPattern in orPatterns)
                        results.AddRange(FindMatchingFilesStandard(localBaseDir, prefix + orPattern, exclusions, flagDeep));
                    return results.ToArray();
                }
            }

            return FindMatchingFilesStandard(localBaseDir, pattern, exclusions, flagDeep);
        }

        private static String[] FilterExclusions(String[] files, IExclusions exclusions)
        {
            // Without exclusions the input array is returned as is.
            if (exclusions == null)
                return files;

            List<String> results = new List<string>();
            foreach (String file in files)
                if (!exclusions.Exclude(file))
                    results.Add(file);

            return results.ToArray();
        }

        private static String[] GetDirectoryFiles(String path, String pattern, SearchOption searchOption)
        {
            // A directory that does not exist gives an empty array instead of an exception from
            // Directory.GetFiles.
            if (Directory.Exists(path))
                return Directory.GetFiles(path, pattern, searchOption);
            else
                return new String [0];
        }

        private static String [] FindMatchingFilesStandard(String localBaseDir, String pattern, IExclusions exclusions, Boolean flagDeep)
        {
            // A relative pattern is anchored at the base directory. An empty base means the
            // current directory, and a relative base is taken below it.
            if (!Path.IsPathRooted(pattern))
            {
                if (localBaseDir.Length < 1)
                    localBaseDir = Directory.GetCurrentDirectory();
                else
                    if (!Path.IsPathRooted(localBaseDir))
                        localBaseDir = Path.Combine(Directory.GetCurrentDirectory(), localBaseDir);
                pattern = Path.Combine(localBaseDir, pattern);
            }

            // The pattern is split at its last directory separator into the folder to search and
            // the file mask for Directory.GetFiles; flagDeep searches subfolders too.
            return
                FilterExclusions(
					GetDirectoryFiles(
						pattern.Substring(0, pattern.LastIndexOf (Path.DirectorySeparatorChar)), 
						pattern.Substring (pattern.LastIndexOf (Path.DirectorySeparatorChar) + 1), 
                        (flagDeep ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)),
                    exclusions);
        }

        public static String ToArgumentsString(String [] arguments)
        {
            StringBuilder builder = new StringBuilder();
            if (arguments != null)
            {
                foreach (String argument in arguments)
                {
                    // Null and empty arguments are skipped. Each other argument is wrapped in
                    // double quotes and separated by one space, e.g. -u and My App give "-u" "My
                    // App".
                    if (argument != null && argument.Length > 0)
                    {
                        if (builder.Length > 0)
                            builder.Append(' ');
                        builder.Append('"');
                        builder.Append(argument);
                        builder.Append('"');
                    }
                }
            }
            return builder.ToString();
        }
    }
}
