using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using SoftwarePatterns;

namespace CommonDataStructures
{

	/// <summary>
	/// AppEnvironment contains only static members
	/// </summary>
	public class AppEnvironment
	{
		private static string m_sFluorochromeSettingsDotExtension = ".FLS";
		public static string FluorochromeDotExtension
		{
			get 
			{
				return m_sFluorochromeSettingsDotExtension;
			}
		}

		public static String[] CommandLineArgs = null;

		/// <summary>
		/// After last page was properly shut down the application wants to log off automatically
		/// </summary>
		public static bool LogOffOnExit = false;

		/// <summary>
		/// After last page was properly shut down the application wants to shut down windows automatically
		/// </summary>
		public static bool ShutDownOnExit = false;

		/// <summary>
		/// After last page was properly shut down the application wants to shut down itself
		/// </summary>
		public static bool ApplicationAborted = false;

		/// <summary>
		/// UserDataPath contains the absolute path of data of the actual user with Write Access rights
		/// </summary>
		private static string m_UserDataPath = null;
		private static string m_UserName = null;
		private static string m_LCSPath = null;

		/// <summary>
		/// Reads the absolute path of the directory of the running executable
		/// </summary>
		/// <returns>Directory of the running executable.</returns>
		public static string GetExePath()
		{
			// The application base is the folder of the host exe even when this assembly is loaded
			// from elsewhere; MainModule would give the mono binary under Mono.
			string str = AppDomain.CurrentDomain.BaseDirectory;
			str = str.TrimEnd('\\', '/');
			return str;
		}

		/// <summary>
		/// Gets the Error Report Program Name
		/// </summary>
		/// <returns>Path of the ErrorReport Program</returns>
		public static string GetCreateErrorReportProgramName()
		{
			string sPath = GetExePath() + "\\SendErrorReport.exe";
			return sPath;
		}

		/// <summary>
		/// Erzeugt den Namen des Beobachterobjekt-Logfiles
		/// </summary>
		/// <returns>Default-Dateiname des Beobachterobjekt-Logfiles</returns>
		public static string GetDefaultSubjectAnalyseLogfileName()
		{
			String sPath = GetApplicationDataRootPath() + "\\SubjectManagerDump.log";
			return sPath;
		}

        /// <summary>
        /// Returns the absolute path of the Application, which can differ from <see cref="GetExePath"/>
        /// </summary>
        /// <returns></returns>
		public static string GetAppRootPath()
		{
			// Goes one folder above the exe folder, and one more if that ends in "bin". For
			// example, an exe in C:\X\bin\Release gives C:\X\bin, then C:\X.
			string ExePath = GetExePath();

			DirectoryInfo dirInfo = Directory.GetParent(ExePath);
			string sAppRootPath = dirInfo.FullName;
			if(sAppRootPath.ToLower().EndsWith("bin"))
			{
				sAppRootPath = Directory.GetParent(sAppRootPath).FullName;
			}
			return sAppRootPath;
		}

        /// <summary>
        /// Set the User Datapath Manually
        /// </summary>
        /// <param name="Path"></param>
		public static void SetUserDataPath(string Path)
		{
			m_UserDataPath = Path;
		}

        /// <summary>
        /// Build Path of the File, that can set a new Userpath for LAS AF
        /// </summary>
        /// <returns></returns>
		public static string GetUserPathDiversionFileName()
		{

			// This file always sits in the roaming default folder, never in a diverted user path,
			// so it can be read before the diversion is known.
			String sUserPathDiversionFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			sUserPathDiversionFile += "\\Alrinor Microsystems";
			sUserPathDiversionFile += "\\LAS AF";
			if(CommonDataStructures.License.LicenseHelper.IsFreeVersion)
				sUserPathDiversionFile += " Lite";

			sUserPathDiversionFile += "\\" + UserPathDiversionFile.FileName;
			return sUserPathDiversionFile;
		}

        /// <summary>
        /// Build Path of the File, that can set a new Username for LAS AF
        /// </summary>
        /// <returns></returns>
		public static string GetUserNameFileName()
		{
			// This follows the current user data path, so the result changes once a diversion has
			// been applied.
			string sUserNameFile = GetUserDataPath() + "\\" + UserFile.FileName;
			return sUserNameFile;
		}
		public static void SetUserName(string Name)
		{
			m_UserName = Name;
		}
		public static string GetUserName()
		{
			// Falls back to the Windows logon name until SetUserName or a user file sets one.
			if(m_UserName == null)
			{
				m_UserName = System.Environment.UserName;
			}
			return m_UserName;
		}

        /// <summary>
        /// Tries to create a test file in a vew directory
        /// </summary>
        /// <param name="PathDesc">Description of the Environment</param>
        /// <param name="Path">Path, that should be examined for Write-Access-Exceptions</param>
		private static void CheckWriteAccessRights(string PathDesc, string Path)
		{
			try
			{
                // Any failure here, including the final delete, is rethrown as a plain Exception
                // whose message names PathDesc and Path.
                FileInfo fi = new FileInfo(Path + "\\____TestLASAF73_.tmp");
                // double File test, because NTFS lazy flush can error you out on new created files
				StreamWriter sw = fi.CreateText();
				sw.Close();
                fi = new FileInfo(Path + "\\____TestLASAF73_.tmp");
				sw = fi.AppendText();
                sw.WriteLine("TÄSCHTEN");
				sw.Close();

				fi.Delete();
			}
			catch
			{
				string sErr = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_Msg_NoPermission1") + " " + PathDesc 
											+ " " + ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_Msg_NoPermission2") + " " + Path;
				throw new Exception(sErr);
			}
		}

        /// <summary>
        /// Checks the old-style of LAS AF user-Name file (just a small text file with Username in it without name).  
        ///  It sets the username internally, if the file exists
        /// </summary>
		private static void CheckUserName()
		{
			// Failures are only traced, so a missing or unreadable user file leaves the current
			// name unchanged.
			try
			{
				string sUserNameFile = GetUserNameFileName();
				if (File.Exists(sUserNameFile) == false)
					return;

				string sUserName = GetUserNameFromFile(sUserNameFile);
				// An empty name from the file never overrides the current one.
				if (sUserName.Length > 0)
					SetUserName(sUserName);
			}
			catch(System.Exception ex)
			{
				SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
				Tracer.Write(ex);
				Tracer.Trace();
			}
		}

		/// <summary>
		/// Ladet aus einer Datei den User-Name
		/// </summary>
		/// <param name="PathAndFileName">Volle LAS-AF-UserFile</param>
		/// <returns>User-Name</returns>
		public static string GetUserNameFromFile(string PathAndFileName)
		{
			// Returns "" when loading fails, and callers treat "" as no name.
			string sUserName = "";
			try
			{
				UserFile UserF = new UserFile();
				UserF.PathAndFileName = PathAndFileName;
				UserF.Load();
				sUserName = UserF.UserName;
			}
			catch(System.Exception err)
			{
				SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
				Tracer.Write(err);
				Tracer.Trace();
			}
			return sUserName;
		}
        /// <summary>
        /// check checks, if lass af is running from a windows home / lcs specific location. 
        /// in this case the diversion is set to windows user path and the local dataparts are can be copied over
        /// </summary>
        private static void CheckFileDiversionToWinNTFolder()
        {
            // Diverts only when the current user data folder is empty and the Windows profile
            // folder already has entries. GetWinNTUserDataPath creates its folder if missing, and
            // a new folder is empty, so nothing is diverted.
            try
            {
                string sMyDataPath = GetUserDataPath();
                string[] sFileEntries = Directory.GetFileSystemEntries(sMyDataPath);
                if (0 < sFileEntries.Length)
                    return;
                string sWinDataPath = GetWinNTUserDataPath();
                sFileEntries = Directory.GetFileSystemEntries(sWinDataPath);
                if (0 == sFileEntries.Length)
                    return;
                // An empty path makes SetDiversion keep any path already stored in the file.
                SetDiversion("WinNTUser", "");
            }
            catch (System.Exception err)
            {
                SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
                Tracer.Write(err);
                Tracer.Trace();
            }

        }


		/// <summary>
		/// Schreibt Typ und Pfad in die Diversion-Datei, 
		/// falls diese nicht bereits genau diese Werte enthält
		/// </summary>
		public static bool SetDiversion(string Type, string LastUsedPath)
		{
			try
			{
				string DiversionFileName = GetUserPathDiversionFileName();
				UserPathDiversionFile DivFile = new UserPathDiversionFile();
				DivFile.PathAndFileName = DiversionFileName;

				if(File.Exists(DiversionFileName) == true)
				{
					try
					{
						// When the file exists and the path argument is empty, the stored path is
						// kept. The file is not rewritten when the type and path already match. If
						// loading fails, the file is overwritten below.
						bool bSameDiversion = true;

						DivFile.Load();
						if(LastUsedPath.Length == 0)
							LastUsedPath = DivFile.LastUsedPath;

						bSameDiversion &= DivFile.Type.CompareTo(Type) == 0;
						bSameDiversion &= DivFile.LastUsedPath.CompareTo(LastUsedPath) == 0;

						// somit keine Änderung nötig, Divertion exisitert bereits
						// und stimmt in HomePath und Typ mit dem gewünschten Diversion überein
						if(bSameDiversion)
						{
							return true;
						}
					}
					catch
					{
					}
				}
				DivFile.LastUsedPath = LastUsedPath;
				DivFile.Type = Type;
				DivFile.LastUsedPath = LastUsedPath;
				DivFile.Save();
				return true;


			}
			catch(System.Exception err)
			{
				SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
				Tracer.Write(err);
				Tracer.Trace();
			}
			return false;
		}

		/// <summary>
		/// Creates a User File and a Path from the Username. Returns true if ok.
		/// </summary>
		/// <param name="Path">Where should the LAS AF Path be created</param>
		/// <param name="UserName">User Name for direct creation</param>
		/// <returns>True if Operation was successful, false otherwise</returns>
		public static bool CreateUserFolderAndFile(string Path, string UserName)
		{
			// Appends "LAS AF" to the given path. For example, E:\ gives E:\LAS AF\ plus the user
			// file name.
			try
			{
				Path += "\\LAS AF";
				if(Directory.Exists(Path) == false)
				{
					Directory.CreateDirectory(Path);
				}
				Path = Path + "\\" + UserFile.FileName;

				// Ohne Diversion hat der Benutzer jetzt einen Profilnamen - Default
				UserFile UserF = new UserFile();
				UserF.UserName = UserName;
				UserF.PathAndFileName = Path;
				UserF.Save();
				return true;
			}
			catch(System.Exception err)
			{
				SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
				Tracer.Write(err);
				Tracer.Trace();
			}
			return false;
		}

        /// <summary>
        /// Evaluates a diversion file to get the last used path type.
        /// </summary>
        /// <returns>possible diversion types are None, WinNTUser, Free and AutoSearch</returns>
		public static string EvalDiversionFile()
		{
			// Returns "None" when no diversion file exists and "" when it cannot be read.
			// CheckUserPathDiversion matches no branch for "" and so shows the warning.
			string sDivType = "";
			try
			{
				string sDiversionFileName = GetUserPathDiversionFileName();
				if(File.Exists(sDiversionFileName) == false)
					return "None";

				UserPathDiversionFile DivFile  = new UserPathDiversionFile();
				DivFile.PathAndFileName = sDiversionFileName;
				DivFile.Load();
				sDivType = DivFile.Type;

			}
			catch(System.Exception err)
			{
				SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
				Tracer.Write(err);
				Tracer.Trace();
			}
			return sDivType;
		}
		public static string CheckAndDrivePath(DriveInfo d)
		{
			// Returns "" unless the drive is ready, has a root, its root name contains none of the
			// capital letters A, B or C, and <root>LAS AF holds a user file that passes the write
			// test. For example, D:\ gives D:\LAS AF.
			string sUserPath = "";

			if(d.IsReady == false)
				return "";

			// Kein Laufwerk
			if(d.DriveType == DriveType.NoRootDirectory)
				return "";

			// Floppty-Laufwerke machen Probleme 
			// ==> NIE nach Laufwerk A: oder B: oder C: schauen
			if(	(d.RootDirectory.FullName.IndexOf("A") < 0) && 
				(d.RootDirectory.FullName.IndexOf("B") < 0) && 
				(d.RootDirectory.FullName.IndexOf("C") < 0))
			{	
				string sLASAFPath = d.RootDirectory.FullName + "LAS AF";

				if( Directory.Exists(sLASAFPath)
					&& File.Exists( sLASAFPath + "\\" + UserFile.FileName) )
				{
					// Testen der Schreib-Zugriffsrechte
					try
					{
						// A failed write test leaves the result "", so the drive is skipped.
						CheckWriteAccessRights("Diversion", sLASAFPath);
						sUserPath = sLASAFPath;
					}
					catch
					{
					}
				}

			}
			return sUserPath;
		}
		public static DriveInfo[] SearchUserDrives()
		{
			DriveInfo[] allDrives = DriveInfo.GetDrives();
			ArrayList UserPaths = new ArrayList();

			foreach(DriveInfo d in allDrives)
			{
				// Each drive goes through the full write test here. SetUSBStick repeats it for the
				// single-drive case.
				if(d.IsReady && CheckAndDrivePath(d).Length > 0)
					UserPaths.Add(d);
			}
			return (DriveInfo[])UserPaths.ToArray(typeof(DriveInfo));
		}
		public static bool SetUSBStick()
		{
			bool Result = false;
			String DiversionType = EvalDiversionFile();

			DriveInfo[] FoundPathes = SearchUserDrives();
			string FoundPath = null;

			// With one drive, its path is used without rewriting the diversion file. With several,
			// the user picks one and the choice is stored with the current type. With none, the
			// result is false.
			if (FoundPathes.Length == 1)
				FoundPath = CheckAndDrivePath(FoundPathes[0]);
			else if (FoundPathes.Length > 1)
			{
				// The constructor already fires the message. Result and Path are read back from
				// the same object afterwards.
				SendMessage_ShowUSBForm ShowUSBFormMessage = new SendMessage_ShowUSBForm();
				if (MessageNotification.MessageResult.OK == ShowUSBFormMessage.Result)
				{
					FoundPath = ShowUSBFormMessage.Path;
					AppEnvironment.SetDiversion(DiversionType, FoundPath);
				}
			}

			if (null != FoundPath)
			{
				SetUserDataPath(FoundPath);
				Result = true;
			}

			return Result;

		}
		private static void CheckUserPathDiversion()
		{
			// Only an exact match on AutoSearch, WinNTUser, Free or None counts. Any other type,
			// an exception or a missing Free folder leaves the path unready.
			bool bIsCorrectPathReady = false;
			bool bShowWarningMessageBox = true;
			try
			{
				string sDiversionType = EvalDiversionFile();
				// Auf USB-Sticks warten: bIsCorrectPathReady kann von hier änderst werden !!!!!!!
				if(sDiversionType.CompareTo("AutoSearch") == 0)
				{
					// No warning for AutoSearch: an empty drive search or a cancelled choice is
					// reported only through the return value.
					bShowWarningMessageBox = false;
					bIsCorrectPathReady = AppEnvironment.SetUSBStick();
				}
				// Den alten Datapath direkt verändern
				else if(sDiversionType.CompareTo("WinNTUser") == 0)
				{
					string sWinUserPath = GetWinNTUserDataPath();
					// A failed write test throws here and is caught below, so the default user
					// path stays in use and the warning is shown.
					AppEnvironment.CheckWriteAccessRights("Diversion", sWinUserPath);
					AppEnvironment.SetUserDataPath(sWinUserPath);
					bIsCorrectPathReady = true;
				}
				else if(sDiversionType.CompareTo("Free") == 0)
				{
					string sUserPathDiversionFileName = GetUserPathDiversionFileName();
					UserPathDiversionFile DivFile = new UserPathDiversionFile();
					DivFile.PathAndFileName = sUserPathDiversionFileName;
					DivFile.Load();
					if(System.IO.Directory.Exists(DivFile.LastUsedPath))
					{
						// Testen der Schreib-Zugriffsrechte
						AppEnvironment.CheckWriteAccessRights("Diversion", DivFile.LastUsedPath);
						AppEnvironment.SetUserDataPath(DivFile.LastUsedPath);
						bIsCorrectPathReady = true;
					}
				} 
				else if(sDiversionType.CompareTo("None") == 0)
				{
					bIsCorrectPathReady = true;
				}
			}
			catch(System.Exception err)
			{
				SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
				Tracer.Write(err);
				Tracer.Trace();
			}

			// Den Fehler melden, falls der neue Pfad nicht benutzt werden kann
			// ACHTUNG: ohne die Call - Version des MessageBox. Zeigen hier läuft das Programm ohne UI-Thread,
			// somit kommt es zu Abstürzen
			if(bIsCorrectPathReady == false)
			{
				if(bShowWarningMessageBox)
				{
					new SendMessage_ShowMessageBox(
						ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_MessageBox1"),
						"",
						MessageNotification.MessageConfirmationAction.OK,
						MessageNotification.MessageIcon.None);
				}
			}
		}

		/// <summary>
		/// Initiectes and checks the UserPath
		/// </summary>
		public static void  InitUserPath()
		{
			// Clears the cached values so the getters below recompute them against the current
			// diversion.
			m_UserName = null;
			m_UserDataPath = null;

			// The write checks in this method are not caught, so an unwritable folder aborts
			// initialisation with the localized message.
			AppEnvironment.CheckWriteAccessRights("User", AppEnvironment.GetDefaultUserDataPath());

            // wenn der diversions file nicht vorhanden ist, wird der typ windows benutzer gesetzt, wenn es eine lcs ordnerstruktur unter dem windows user pfad gibt
            // wenn der diversions file vorhanden ist, wird von hier aus nichts geändert
            CheckFileDiversionToWinNTFolder();

            // wenn der diversion-file auf winuser zeigt, wird UserPath auf winusrpath gesetzt 
            // wenn der diversion-file auf auto zeigt, wird der user-path auf usb stick-path gesetzt
			CheckUserPathDiversion();

			// sets the username internally, if the file exists
			CheckUserName();

			// Testen der Schreib-Zugriffsrechte, wird auf den neuen user-pfad getestet
			AppEnvironment.CheckWriteAccessRights("User", AppEnvironment.GetUserDataPath());
			AppEnvironment.CheckWriteAccessRights("Application Data", AppEnvironment.GetApplicationDataPath());

			// get the help environment
			GetHelpDataPath();

			// Testen der Schreib-Zugriffsrechte
			AppEnvironment.CheckWriteAccessRights("User Settings Path", AppEnvironment.GetUserSettingsPath());

			// Called for its side effect of creating the SpectralDatabase folder under the
			// application root.
			if(License.LicenseHelper.IsFreeVersion == false)
				AppEnvironment.GetAlrinorSpectralDatabasePath();

			AppEnvironment.CheckWriteAccessRights("User Spectral Database", AppEnvironment.GetUserSpectralDatabasePath());

			// Listeners are notified only after every folder has been resolved and checked.
			PostMessage_ChangeUserPath ChangeUserPath = new PostMessage_ChangeUserPath();
			ChangeUserPath.Fire();
		}

		public static string GetUserDataPath()
		{
			// The first call without SetUserDataPath fixes the default path in the cache.
			if(m_UserDataPath != null)
				return m_UserDataPath;

			m_UserDataPath = GetDefaultUserDataPath();
			return m_UserDataPath;
		}

		private static string GetDefaultUserDataPath()
		{
			// Creates both levels on demand. The result is, for example, %APPDATA%\Alrinor
			// Microsystems\LAS AF, or "LAS AF Lite" for the free version.
			string UserDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			UserDataPath += "\\Alrinor Microsystems";

			if(!Directory.Exists(UserDataPath))
				Directory.CreateDirectory(UserDataPath);

			if(License.LicenseHelper.IsFreeVersion == false)
				UserDataPath += "\\LAS AF";
			else
				UserDataPath += "\\LAS AF Lite";

			if(!Directory.Exists(UserDataPath))
				Directory.CreateDirectory(UserDataPath);

			return UserDataPath;
		}

		/// <summary>
		/// Ermittelt den Datenpfad im Windows-Benutzerverzeichnis und legt ihn bei Bedarf an
		/// </summary>
		private static string GetWinNTUserDataPath()
		{
			// With a home share, HOMEDRIVE + HOMEPATH replaces USERPROFILE. For example, "H:" +
			// "\" gives "H:\", then "H:\\LASAF", which the Replace below turns into "H:\LASAF".
			string sHomeShare = System.Environment.GetEnvironmentVariable("HOMESHARE");
			string sDataPath = System.Environment.GetEnvironmentVariable("USERPROFILE");
			if((sHomeShare != null) && (sHomeShare.Length != 0))
			{
				string HomeDrive = System.Environment.GetEnvironmentVariable("HOMEDRIVE");
				string HomePath = System.Environment.GetEnvironmentVariable("HOMEPATH");
				if((HomeDrive != null) && (HomePath != null))
					sDataPath = HomeDrive + HomePath;
			}
			if(sDataPath == null)
				sDataPath = "";

			// An empty or missing profile path falls back to local (non-roaming) application data.
			if((sDataPath.Length == 0) || (System.IO.Directory.Exists(sDataPath) == false))
			{
                sDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
			}

			if(CommonDataStructures.License.LicenseHelper.IsFreeVersion == false)
            {
				// The full version uses "LASAF" without a space here, unlike the other folders.
				sDataPath += "\\LASAF";
            }
            else
            {
                sDataPath += "\\LAS AF Lite";
            }

			// Doppelte Backslashes rausnehmen
			sDataPath = sDataPath.Replace("\\\\", "\\");

			if(!System.IO.Directory.Exists(sDataPath))
				System.IO.Directory.CreateDirectory(sDataPath);
			return sDataPath;
		}
		public static string GetApplicationDataRootPath()
		{
			// Bei Win7 und höher kein UserData mehr, weil der Wechsel auf einen anderen Benutzer sehr häuftig ist und dann keiner mehr auf seine Parametersätze
			// zugreifen kann
            //  for a freeversion the diffrent users cannot overwrite their settings.
			string ExePath = GetExePath();
			// True for Windows version 6.1 and above.
			bool IsVistaOrHigher = 
				(System.Environment.OSVersion.Version.Major > 6) || 
				((System.Environment.OSVersion.Version.Major == 6) && (System.Environment.OSVersion.Version.Minor >= 1));
			// Machine-wide common application data, returned with a trailing backslash. Otherwise,
			// or when creation fails, the exe folder is returned without one.
			if(IsVistaOrHigher || CommonDataStructures.License.LicenseHelper.IsFreeVersion)
			{
				try
				{
					ExePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
					ExePath += "\\Alrinor Microsystems\\";

					if(!System.IO.Directory.Exists(ExePath))
						System.IO.Directory.CreateDirectory(ExePath);

					if(License.LicenseHelper.IsFreeVersion == false)
						ExePath += "LAS AF\\";
					else
						ExePath += "LAS AF Lite\\";

					if(!System.IO.Directory.Exists(ExePath))
						System.IO.Directory.CreateDirectory(ExePath);
				}
				catch
				{
					ExePath = GetExePath();
				}
			}
			return ExePath;
		}
		 
		public static bool IsCurrentPathDefaultPath()
		{
			if(m_UserDataPath == null)
				return true;

			// GetDefaultUserDataPath also creates the default folders. The comparison is an exact
			// string comparison.
			if(m_UserDataPath.CompareTo(GetDefaultUserDataPath()) == 0)
				return true;

			return false;
		}
 
		public static string GetApplicationDataPath()
		{
			string sDataPath = GetApplicationDataRootPath();
			sDataPath += "\\Profiles";
			if(!System.IO.Directory.Exists(sDataPath))
				System.IO.Directory.CreateDirectory(sDataPath);
			return sDataPath;
		}

		public static string GetHelpDataPath()
		{
			// Nothing is created or checked here.
			string sDataPath = GetExePath() + "\\UserHelp";
			return sDataPath;
		}

		public static string GetUserSettingsPath()
		{
			string sDataPath = GetUserDataPath() + "\\Instrument Parameter Settings";
			if(!System.IO.Directory.Exists(sDataPath))
				System.IO.Directory.CreateDirectory(sDataPath);
			return sDataPath;
		}
		public static string GetUserSettingsPathFCS()
		{
			string sDataPath = GetUserDataPath() + "\\Instrument Parameter Settings FCS";
			if(!System.IO.Directory.Exists(sDataPath))
				System.IO.Directory.CreateDirectory(sDataPath);
			return sDataPath;
		}
		public static string GetUserRefereceROIPath()
		{
			string sDataPath = GetUserDataPath() + "\\Reference ROIs";
			if(!System.IO.Directory.Exists(sDataPath))
				System.IO.Directory.CreateDirectory(sDataPath);
			return sDataPath;
		}

		public static string GetLanguageName(int nLanguage)
		{
			string sLanguageName;
			switch (nLanguage)
			{
				case (int)eHelpLanguage.EnglishHelp:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpEnglish");
					break;
				case (int)eHelpLanguage.FrenchHelp:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpFrench");
					break;
				case (int)eHelpLanguage.GermanHelp:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpGerman");
					break;
				case (int)eHelpLanguage.ItalianHelp:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpItalian");
					break;
				case (int)eHelpLanguage.SpanishHelp:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpSpanish");
					break;
                case (int)eHelpLanguage.DanishHelp:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpDanish");
					break;
                case (int)eHelpLanguage.ChineseHelp:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpChinese");
					break;
                
                case (int)eHelpLanguage.JapanHelp:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpJapan");
					break;
				default:
					sLanguageName = ResLibrary.ResObj.Instance.GetString("ID_AppEnvironment_HelpEnglish");
					break;
			}
			return sLanguageName;
		}
		public static string GetUserHelpFileName(int nLanguage)
		{
			string Language;
			// Every branch calls GetLanguageName, and unknown ids get the English name. For
			// example, English gives "UserHelp" + its localized name + ".chm".
			switch (nLanguage)
			{
				case (int)eHelpLanguage.EnglishHelp:
					Language = GetLanguageName(nLanguage);
					break;
				case (int)eHelpLanguage.FrenchHelp:
					Language = GetLanguageName(nLanguage);
					break;
				case (int)eHelpLanguage.GermanHelp:
					Language = GetLanguageName(nLanguage);
					break;
				case (int)eHelpLanguage.ItalianHelp:
					Language = GetLanguageName(nLanguage);
					break;
				case (int)eHelpLanguage.SpanishHelp:
					Language = GetLanguageName(nLanguage);
					break;
                case (int)eHelpLanguage.DanishHelp:
					Language = GetLanguageName(nLanguage);
					break;
                case (int)eHelpLanguage.ChineseHelp:
					Language = GetLanguageName(nLanguage);
					break;
                case (int)eHelpLanguage.JapanHelp:
					Language = GetLanguageName(nLanguage);
					break;
				default:
					Language = GetLanguageName(nLanguage);
					break;
			}
			string sFileName = "UserHelp" + Language + ".chm";
			return sFileName;
		}

		public static string GetAlrinorSpectralDatabasePath()
		{
			// The free version gets "" and nothing is created. The folder lies under the
			// application root, not the user path.
			if(License.LicenseHelper.IsFreeVersion)
				return "";

			string sDataPath = GetAppRootPath() + "\\SpectralDatabase";
			if(!System.IO.Directory.Exists(sDataPath))
				System.IO.Directory.CreateDirectory(sDataPath);
			return sDataPath;
		}
        public static string GetUserSettingsGISTPath()
        {
            // The free version gets "" and no folder is created.
            if (License.LicenseHelper.IsFreeVersion){
                return "";
            }
            string sDataPath = GetUserDataPath() + "\\GSD";
            if (!System.IO.Directory.Exists(sDataPath))
                System.IO.Directory.CreateDirectory(sDataPath);
            return sDataPath;
        }
        public static string GetAlrinorSlideTemplatesPath()
        {
            // The free version gets "" and no folder is created.
            if (License.LicenseHelper.IsFreeVersion){
                return "";
            }
            string sDataPath = GetAppRootPath() + "\\Slide Templates";
            if (!System.IO.Directory.Exists(sDataPath))
                System.IO.Directory.CreateDirectory(sDataPath);
            return sDataPath;
        }
		public static string GetUserSpectralDatabasePath()
		{
			string sDataPath = GetUserDataPath() + "\\SpectralDatabase"; 
			if(!System.IO.Directory.Exists(sDataPath))
				System.IO.Directory.CreateDirectory(sDataPath);
			return sDataPath;
		}
		public static string GetFRETSEUserDataPath()
		{
			string FRETSEUserData = GetUserDataPath() + "\\FRET_Coefficients";
			if(!System.IO.Directory.Exists(FRETSEUserData))
				System.IO.Directory.CreateDirectory(FRETSEUserData);
			return FRETSEUserData;
		}
		public static string GetROIChannelCalculatorPath()
		{
			string Calculations_ROIChannel = GetUserDataPath() + "\\Calculations\\Calculations_ROIChannel";
			if(!System.IO.Directory.Exists(Calculations_ROIChannel))
				System.IO.Directory.CreateDirectory(Calculations_ROIChannel);
			return Calculations_ROIChannel;
		}
		public static string GetGrynkiewizCalculationsPath()
		{
			string Calculations_ROIChannel = GetUserDataPath() + "\\Calculations\\Calculations_Grynkiewiz";
			if(!System.IO.Directory.Exists(Calculations_ROIChannel))
				System.IO.Directory.CreateDirectory(Calculations_ROIChannel);
			return Calculations_ROIChannel;
		}
		public static string GetFluorescenseCalculationsPath()
		{
			string Calculations_ROIChannel = GetUserDataPath() + "\\Calculations\\Calculations_EphysFluorescense";
			if(!System.IO.Directory.Exists(Calculations_ROIChannel))
				System.IO.Directory.CreateDirectory(Calculations_ROIChannel);
			return Calculations_ROIChannel;
		}
		public static string GetDefaultExportPath()
		{
			return GetDefaultSavePath();
		}
		public static string GetDefaultSavePath()
		{
			string Loc = @"c:\";
			if(Directory.Exists(@"d:\"))
				Loc = @"d:\";
			if(Directory.Exists(@"d:\user"))
				Loc = @"d:\user";
			else if(Directory.Exists(@"d:\users"))
			Loc = @"d:\users";
			return Loc;
		}

		public static void SetLCSPath(string LCSPath)
		{
			m_LCSPath = LCSPath;
		}

		public static string GetLCSPath()
		{
			if(m_LCSPath == null) 
			{
				// Returned with a trailing backslash when LCS\bin exists, otherwise as the exe
				// folder without one.
				m_LCSPath = GetExePath() + @"\LCS\bin\";
				if (Directory.Exists(m_LCSPath) == false)
				{
					m_LCSPath = GetExePath();
				}
			}
			return m_LCSPath;
		}

		public static string GetDeconTempPath()
		{
			String TempPath = System.Environment.GetEnvironmentVariable("TEMP");
			// A TEMP value of two characters or fewer, such as "C:", is replaced. For example,
			// TEMP=D:\Tmp gives D:\Tmp\DeconvTemp\, always with a trailing backslash.
			if (TempPath == null ||
				TempPath.Length <= 2)
				TempPath = @"C:\TEMP\";
			if (TempPath[TempPath.Length-1].Equals('\\') == false)
				TempPath += @"\";
			if(Directory.Exists(TempPath) == false)
				Directory.CreateDirectory(TempPath);
			TempPath += @"DeconvTemp\";
			if(Directory.Exists(TempPath) == false)
				Directory.CreateDirectory(TempPath);
			return TempPath;
		}

	}
}
