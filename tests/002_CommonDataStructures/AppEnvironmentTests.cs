/*
 * Checks AppEnvironment's path helpers. The exe path must be the folder of the test assembly, and
 * the help data path its UserHelp subfolder. The user data path must be built under
 * XDG_CONFIG_HOME, with its subfolders created and the user name reported. The help file name must
 * depend on the help language and fall back to English for an unlisted number.
 */
using System;
using System.IO;
using CommonDataStructures;
using Xunit;

namespace Tests.CommonDataStructuresTests
{
	public class AppEnvironmentTests
	{
		[Fact]
		public void ExePathIsTheProgramFolderNotTheRuntimeFolder()
		{
			// CodeBase, as the test runner may load a shadow copy.
			string programFolder = Path.GetDirectoryName(new Uri(typeof(AppEnvironmentTests).Assembly.CodeBase).LocalPath);
			Assert.Equal(programFolder, AppEnvironment.GetExePath());
			// Backslashes are turned into the platform separator, so the comparison also holds
			// where the separator is '/'.
			Assert.Equal(Path.Combine(programFolder, "UserHelp"), AppEnvironment.GetHelpDataPath().Replace('\\', Path.DirectorySeparatorChar));
		}

		[Fact]
		public void InitUserPathPutsTheUserFoldersUnderTheUsersDataFolder()
		{
			string appData = Path.Combine(Path.GetTempPath(), "appdata_" + Guid.NewGuid().ToString("N"));
			string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			// Pointing XDG_CONFIG_HOME at a new GUID-named temp folder gives the test an empty
			// data folder that no other run shares.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
			try
			{
				UiThread.Run(() => AppEnvironment.InitUserPath());
				string userPath = Path.Combine(appData, "Alrinor Microsystems", "LAS AF");
				Assert.Equal(userPath, AppEnvironment.GetUserDataPath().Replace('\\', Path.DirectorySeparatorChar));
				Assert.True(Directory.Exists(Path.Combine(userPath, "Instrument Parameter Settings")));
				Assert.True(Directory.Exists(Path.Combine(userPath, "SpectralDatabase")));
				Assert.Equal(Environment.UserName, AppEnvironment.GetUserName());
			}
			finally
			{
				// Restores the variable (a null oldConfig removes it), clears the user data path
				// and deletes the folder, so later tests start from the original state.
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
				AppEnvironment.SetUserDataPath(null);
				Directory.Delete(appData, true);
			}
		}

		[Fact]
		public void HelpFileFollowsTheHelpLanguage()
		{
			Assert.NotEqual(AppEnvironment.GetUserHelpFileName((int)eHelpLanguage.GermanHelp), AppEnvironment.GetUserHelpFileName((int)eHelpLanguage.EnglishHelp));
			// The test expects any help language number without its own file, here 99, to give the
			// English file name.
			Assert.Equal(AppEnvironment.GetUserHelpFileName((int)eHelpLanguage.EnglishHelp), AppEnvironment.GetUserHelpFileName(99));
		}
	}
}
