/*
 * Builds the file-system paths the tools use from the executable's base directory or from common
 * application data, and holds the application name. Init sets the name directly. Otherwise the
 * first ApplicationName read falls back to the process module's file name without extension, for
 * example "Viewer" from "C:\Tools\Viewer.exe".
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.IO;
using SoftwarePatterns;
using System.Diagnostics;

namespace CommonlLifeToolStuctures
{
	/// <summary>
	/// Summary description for LifeToolsEnvironment.
	/// </summary>
	public class LifeToolsEnvironment
	{
		public static string s_ApplicationName;
		public static void Init(string ApplicationName)
		{
			s_ApplicationName = ApplicationName;
		}

		public static string ApplicationName
		{
			get
			{
				if (s_ApplicationName == null) 
				{
					s_ApplicationName = Process.GetCurrentProcess().MainModule.FileName;
					s_ApplicationName = Path.GetFileNameWithoutExtension(s_ApplicationName);
				}
				return s_ApplicationName;
			}
		}

		static public string GetExePath()
		{
			// Get Exe path for LASAF: the application base, as MainModule is the mono binary under Mono
			string Path = AppDomain.CurrentDomain.BaseDirectory;
			// Dropping the trailing separator lets callers append "\\name" without doubling it.
			Path = Path.TrimEnd('\\', '/');
			return Path;
		}

		static public string GetLASAFPath()
		{
			string Path = GetExePath();
			
			// Keeps the text before the first "lifetools" match, ignoring case, and appends a
			// sibling folder name, so "C:\Prog\LifeTools\bin" becomes "C:\Prog\" plus that name. A
			// match at index 0 or 1, or no match at all, takes the two-levels-up fallback instead.
			int Pos = Path.ToLower().IndexOf("lifetools");
			if (Pos >1)
			{
				Path = Path.Substring(0,Pos);
				Path+="LASLife";
			}
			else  // last resort
			{
				//if all fails
				Path+="\\..\\..";
			}
			return Path;
		}

		static public string GetLASAFSpectralDatabasePath()
		{
			return GetLASAFPath()+"\\SpectralDatabase";
		}

		static public string GetLASAFBinPath()
		{
			string Path = GetLASAFPath()+"\\bin";
			string LifetoolsBinSuffix = "\\release";
			// Prefers the release subfolder when it exists, otherwise returns the plain bin
			// folder.
			if (Directory.Exists(Path + LifetoolsBinSuffix))
			{
				Path += LifetoolsBinSuffix;
			}

			return Path;
		}

		static public string GetCreateErrorReportProgramName()
		{
			string Path = GetLASAFBinPath()+"\\SendErrorReport.exe";
			return Path;
		}

		static public string GetLASAFHelpDataPath()
		{
			string Path = GetLASAFBinPath()+"\\UserHelp";
			return Path;
		}

		static public string GetDefaultSubjectAnalyseLogfileName()
		{
			string FilePath = GetExePath() + "\\SubjectManagerDump.log";
			return FilePath;
		}


    static public string GetApplicationDataRootPath()
    {
      string Path = GetExePath();
      try
      {
        // Both folders are created when missing. Any failure, such as missing rights, falls back
        // to the executable folder.
        Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
        Path += "\\Alrinor Microsystems\\";

        if (Directory.Exists(Path) == false) Directory.CreateDirectory(Path);
        Path += ApplicationName + "\\";
        if (Directory.Exists(Path) == false) Directory.CreateDirectory(Path);
      }
      catch
      {
        Path = GetExePath();
      }
      return Path;
    }
  }
}
