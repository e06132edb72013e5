using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using SoftwarePatterns;

namespace CommonlLifeToolStuctures
{
	/// <summary>
	/// Summary description for UserPath.
	/// </summary>
	public class UserPath
	{
		static private string m_UserDataPath=null;
		static private string m_UserName=null;

		static public string GetUserNameFileName()
		{
			string FileNameAndPath = GetUserDataPath()+"\\"+UserFile.FileName;
			return FileNameAndPath;
		}


		static public void SetUserName(string Name)
		{
			m_UserName = Name;
		}

		//get name from NT Session and Data Container for unique user
		static public string GetUserName()
		{
			// Falls back lazily to the Windows account name when no name was set or read from
			// file.
			if (m_UserName == null) 
			{
				//set to NT User
				m_UserName = Environment.UserName;
			}
			return m_UserName;
		}

		//only for internal LAS AF use
		//checks for an alternative user name
		static private void CheckUserName()
		{
			try
			{
				string FileName = GetUserNameFileName();

				// No user file means the Windows account name stays in use.
				if (!File.Exists(FileName)) 
				{
					return;
				}
			
				string NewName = GetUserNameFromFile(FileName);
				// An empty or unreadable name leaves the current name unchanged.
				if (NewName.Length > 0)
				{
					SetUserName(NewName);
				}
			}
			catch(Exception e)
			{
				DebugTracer DT=new DebugTracer();
				DT.Write(e);
				DT.Trace();
			}
		}

		/// <summary>
		/// Any load error is traced and returned as an empty string.
		/// </summary>
		static public string GetUserNameFromFile(string PathAndFileName)
		{
			string Ret = "";

			try
			{
				//create a new user file and load the file
				UserFile File = new UserFile();
				File.PathAndFileName = PathAndFileName;
				File.Load();
				Ret = File.UserName;
			}
  			catch(Exception e)
			{
				DebugTracer DT=new DebugTracer();
				DT.Write(e);
				DT.Trace();
			}
			return Ret;
		}


		static public string GetUserDataPath()
		{

			// The first call fixes the path; later diversion settings must go through
			// SetUserDataPath.
			if (m_UserDataPath != null) return m_UserDataPath;
			m_UserDataPath = GetDefaultUserDataPath();

			return m_UserDataPath;		
		}

		static private string GetDefaultUserDataPath()
		{	

			string Path = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

			Path += "\\Alrinor Microsystems";

			//make sure the paths exist
			if (!Directory.Exists(Path)) Directory.CreateDirectory(Path);
			Path+="\\LAS AF";
			
			if (!Directory.Exists(Path)) Directory.CreateDirectory(Path);

			return Path;
		}

		/// <summary>
		/// Order matters: the diversion decides the data path first, then CheckUserName reads the
		/// user file from that path.
		/// </summary>
		static public void InitUserPath()
		{
			//Init member variables
			m_UserName = null;
			m_UserDataPath = null;

			try
			{
				//path diversion file
				string PathAndFileName = GetUserPathDiversionFileName();

			
				// Without a diversion file the default application data path is used.
				if (!File.Exists(PathAndFileName))
				{
					//default path 
					return;
				}
			
				UserPathDiversionFile DiversionFile = new UserPathDiversionFile();
				DiversionFile.PathAndFileName = PathAndFileName;
				DiversionFile.Load();
				// Type values are case-sensitive; unknown types fall back to the default path like
				// "None".
				if (DiversionFile.Type.CompareTo("AutoSearch")==0)
				{
					//search for a USB drive
					SetUSBStick(DiversionFile.LastUsedPath);
				}
				else if (DiversionFile.Type.CompareTo("WinNTUser")==0)
				{
					//init according win nt user
					string NewPath = GetWinNTUserDataPath();
					SetUserDataPath(NewPath);
				}
				else if (DiversionFile.Type.CompareTo("Free")==0)
				{
					// A free path that no longer exists is ignored and the default path is kept.
					if (Directory.Exists(DiversionFile.LastUsedPath))
					{
						SetUserDataPath(DiversionFile.LastUsedPath);
					}
				}
				else if (DiversionFile.Type.CompareTo("None")==0)
				{
					//do nothing use default path
				}
		
			}
			catch(Exception e)
			{
				DebugTracer DT=new DebugTracer();
				DT.Write(e);
				DT.Trace();
			}
			// Runs even if reading the diversion file failed.
			CheckUserName();
		}

		static public string GetUserPathDiversionFileName()
		{
			//make sure the paths exist
			string Path = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			Path += "\\Alrinor Microsystems";
			Path+="\\LAS AF";

			string PathAndFileName = Path+"\\"+UserPathDiversionFile.FileName;
			return PathAndFileName;
		}
  
		/// <summary>
		/// Returns the drive's "LAS AF" folder only if it also holds the user file, otherwise an
		/// empty string.
		/// </summary>
		static public string CheckAndDrivePath(DriveInfo d)
		{
			string Path = "";

			if (d.IsReady == false) return "";
			if (d.DriveType == DriveType.NoRootDirectory) return "";
			
			// Check for A:, B: and C:
			if (d.RootDirectory.FullName.IndexOf("A")>=0 || d.RootDirectory.FullName.IndexOf("B")>=0 || d.RootDirectory.FullName.IndexOf("C")>=0)
				return "";

			// The root already ends with a separator, e.g. "E:\" gives "E:\LAS AF".
			string TestPath = d.RootDirectory.FullName+"LAS AF";
			if (Directory.Exists(TestPath))
			{
				if (File.Exists(TestPath+"\\"+UserFile.FileName))
				{
					try
					{
						Path = TestPath; 
					}
					catch
					{
					}
				}
			}

			return Path;
		}
		/// <summary>
		/// Only ready drives holding a user data folder are returned.
		/// </summary>
		static public DriveInfo[] SearchUserDrives()
		{
			//get the drives
			DriveInfo[] Drives = DriveInfo.GetDrives();
			
			//create a new data structure
			ArrayList UserDrives= new ArrayList();
			
			//analyse the drives
			foreach (DriveInfo Drive in Drives)
			{
				//check the drive
				if (Drive.IsReady == true)
				{
					//check for path with user data
					if (CheckAndDrivePath(Drive).Length>0)
					{
						//insert into store list
						UserDrives.Add(Drive);
					}
				}
			}
			return (DriveInfo[]) UserDrives.ToArray(typeof(DriveInfo));
		}

		//if the LastPath is not set
		static public bool SetUSBStick(string LastPath)
		{
			//Create Return
			bool Done = false;

			//Search USB sticks and path
			DriveInfo[] Drives= SearchUserDrives();

			// If no drive matches the last path, the loop leaves the last drive found in NewPath,
			// so that drive is used; with no drives the default path stays.
			string NewPath = null;
			foreach (DriveInfo Drive in Drives)
			{
				//get the found Path
				NewPath = CheckAndDrivePath(Drive);
				
				//compare paths
				if (NewPath.ToLower().CompareTo(LastPath.ToLower())==0)
				{
					//found exit
					break;
				}
			}

			//Found a USB Drive with User Data
			if (NewPath != null)
			{
				//set the User path
				SetUserDataPath(NewPath);
				Done = true;
			}

			return Done;

		}

		/// <summary>
		/// Prefers the network home folder when HOMESHARE is set, then the profile, then local
		/// application data, always with a "LASAF" subfolder created if missing.
		/// </summary>
		static private string GetWinNTUserDataPath()
		{
			//first try too get the NT Domain HomePath
			string HomePath = Environment.GetEnvironmentVariable("HOMESHARE");
			string UserPath = Environment.GetEnvironmentVariable("USERPROFILE");
			if (HomePath != null && HomePath.Length>0)
			{
				string HomeDrive = Environment.GetEnvironmentVariable("HOMEDRIVE");
				string Path = Environment.GetEnvironmentVariable("HOMEPATH");
				if (HomeDrive != null && Path != null)
				{
					UserPath = HomeDrive + Path;
				}
			}

			//Home Path not found change to local user path
			if (UserPath == null) UserPath = "";
			

			if (UserPath.Length == 0 || Directory.Exists(UserPath)==false) 
			{
				//not found change to local user path
				UserPath = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
			}

			UserPath += "\\LASAF";
			// Collapses doubled separators, e.g. "H:\\LASAF" becomes "H:\LASAF".
			UserPath = UserPath.Replace("\\\\","\\");
			
			if (Directory.Exists(UserPath)==false) 
			{
				Directory.CreateDirectory(UserPath);
			}

			return UserPath;	
		}


		static public void SetUserDataPath(string Path)
		{
			m_UserDataPath = Path;
		}
	}
}
