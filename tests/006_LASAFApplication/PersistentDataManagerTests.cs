using System;
using System.IO;
using CommonDataStructures;
using GUISubject.ParameterSafes;
using LASAF.Common;
using SoftwarePatterns;
using Xunit;

namespace Tests.LASAFApplicationTests
{
	public class PersistentDataManagerTests
	{
		private static string NewUserFolder()
		{
			string path = Path.Combine(Path.GetTempPath(), "PersistentDataManagerTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Runs the action with the user's folder set to the given one; the manager is ended and
		/// the default user folder is back afterwards.
		/// </summary>
		private static void WithUserFolder(string path, Action action)
		{
			UiThread.Run(() =>
			{
				AppEnvironment.SetUserDataPath(path);
				try
				{
					action();
				}
				finally
				{
					PersistentDataManager.Instance.ExitPersistentDataManager();
					AppEnvironment.SetUserDataPath(null);
				}
			});
		}

		/// <summary>
		/// A user without a settings file starts with the defaults every safe's Reset gives.
		/// </summary>
		[Fact]
		public void StartWithoutFileGivesTheSafesDefaults()
		{
			string path = NewUserFolder();
			WithUserFolder(path, () =>
			{
				ParameterSafe_ImageExport.Instance.LastFrameRate = 0;
				ParameterSafe_ImageExport.Instance.Quality = 5;
				PersistentDataManager.Instance.Start();
				Assert.Equal(3, ParameterSafe_ImageExport.Instance.LastFrameRate);
				Assert.Equal(100, ParameterSafe_ImageExport.Instance.Quality);
			});
		}

		/// <summary>
		/// The exit saves the safes into the user's file and the next start loads them back.
		/// </summary>
		[Fact]
		public void ExitSavesAndTheNextStartLoadsTheValuesBack()
		{
			string path = NewUserFolder();
			WithUserFolder(path, () =>
			{
				PersistentDataManager.Instance.Start();
				ParameterSafe_ImageExport.Instance.LastFrameRate = 12.5;
				ParameterSafe_ImageExport.Instance.LastSaveDirectory = path;
				PersistentDataManager.Instance.ExitPersistentDataManager();
				Assert.True(File.Exists(path + "\\" + PersistentDataManager.FileName));

				ParameterSafe_ImageExport.Instance.LastFrameRate = 0;
				ParameterSafe_ImageExport.Instance.LastSaveDirectory = "";
				PersistentDataManager.Instance.Start();
				Assert.Equal(12.5, ParameterSafe_ImageExport.Instance.LastFrameRate);
				Assert.Equal(path, ParameterSafe_ImageExport.Instance.LastSaveDirectory);
			});
		}

		/// <summary>
		/// After the exit (USB stick change) the new user path starts the manager on the new
		/// user's file; while the manager runs, a path change loads nothing.
		/// </summary>
		[Fact]
		public void AfterTheExitAUserPathChangeStartsOnTheNewUsersFile()
		{
			string first = NewUserFolder();
			string second = NewUserFolder();
			WithUserFolder(first, () =>
			{
				PersistentDataManager.Instance.Start();
				ParameterSafe_ImageExport.Instance.LastFrameRate = 7;
				MessageDecoupler.SendMessage(new PostMessage_ChangeUserPath());
				Assert.Equal(7, ParameterSafe_ImageExport.Instance.LastFrameRate);

				PersistentDataManager.Instance.ExitPersistentDataManager();
				AppEnvironment.SetUserDataPath(second);
				MessageDecoupler.SendMessage(new PostMessage_ChangeUserPath());
				Assert.Equal(3, ParameterSafe_ImageExport.Instance.LastFrameRate);

				ParameterSafe_ImageExport.Instance.LastFrameRate = 9;
				PersistentDataManager.Instance.ExitPersistentDataManager();
				Assert.True(File.Exists(second + "\\" + PersistentDataManager.FileName));
			});
		}
	}
}
