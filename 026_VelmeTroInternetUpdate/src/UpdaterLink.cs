using VelmeTro.InternetUpdate.RuntimeBase;
using VelmeTro.InternetUpdate.RuntimeBase.Registration;
using VelmeTro.InternetUpdate.Updater;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace VelmeTro.InternetUpdate
{
	/// <summary>
	/// Stellt die Routinen für die Ansteuerung des Updaters bereit:
	/// FindRegisteredVersion findet in der Registrierung die installierte Version
	/// </summary>
	public sealed class UpdaterLink
	{
		private static AppFolders _appFolders = AppFolders.Factory;

		/// <summary>
		/// search for a registered version by name.
		/// </summary>
		/// <param name="name">name in the UpdateSubscriber.xml</param>
		/// <returns>currently installed version</returns>
		public static String FindRegisteredVersion(String name)
		{
			// claim dataDirectory
			try
			{
				Prepare();

				Search search = new Search(name);
				Runtime.ReadInstallations(search);
				// A deleted record counts as not installed. Any error gives null rather than an
				// exception.
				return (search.Installation != null && !search.Installation.Deleted) ? search.Installation.Version : null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Not synchronized, so two threads may both set the directory; both set the same value.
		/// </summary>
		static bool _once = false;

		private static void Prepare()
		{
			// The data directory is set only the first time, before the first read of the
			// registration files.
			if (!_once)
			{
				Runtime.DataDirectory = _appFolders.RuntimeData;
				_once = true;
			}
		}

		private class Search : RegistrationFile.ICollector
		{
			private String name;

			public Search(String name)
			{
				this.name = name;
			}

			/// <summary>
			/// Exact, case-sensitive name match; the last matching record wins.
			/// </summary>
			public void Add(Installation installation)
			{
				if ((installation != null) && (installation.Name == name))
					this.installation = installation;
			}

			public Installation Installation
			{
				get { return installation; }
			}

			private Installation installation;
		}

		#region public UpdaterLink Utilities

		/// <summary>
		/// true if the updater can search for updates online
		/// </summary>
		public static Boolean CanSearchForUpdatesOnline
		{
			get 
			{ 
				return !String.IsNullOrEmpty(FindUpdaterExecutable());
			}
		}

		/// <summary>
		/// If updater is installed, start it with parameter set to indicate
		/// direct search for updates on the Internet  
		/// </summary>
		/// <param name="updatableName">the software that will be update</param>
		public static void SearchForUpdatesOnline(String updatableName)
		{
			try
			{
				String executable = FindUpdaterExecutable();
				if (!String.IsNullOrEmpty(executable))
				{
					// Blocks the calling thread until the updater exits. Process.Start may return
					// null, and then nothing is awaited.
					Process process = Process.Start(executable, RuntimeTools.ToArgumentsString(UpdaterArgs.CreateUpdateArgs(updatableName).ToArgs()));
					if (process != null)
						process.WaitForExit();
				}
            
			}
			catch (Exception e)
			{
				Runtime.ExceptionCollector.Add(e);
			}
		}

		private static String FindUpdaterExecutable()
		{
			// claim dataDirectory
			try
			{
				Prepare();

				Search search = new Search(Runtime.SelfUpdatableName);
				Runtime.ReadInstallations(search);

				// Only the first folder is checked, and the executable must exist there.
				if ((search.Installation != null) && (search.Installation.InstallationFolders != null) && (search.Installation.InstallationFolders.Length > 0))
				{
					String executable = Path.Combine(search.Installation.InstallationFolders[0], Runtime.SelfUpdatableName + ".exe");
					if (File.Exists(executable))
						return executable;
				}
			}
			catch (Exception e)
			{
				Runtime.ExceptionCollector.Add(e);
			}

			// An empty string means no usable updater was found, including when an error occurred.
			return String.Empty;
		}

		#endregion public UpdaterLink Utilities
	}
}
