/*
 * Provides the updater's data and runtime folders and expands %UserData%, %SharedData%,
 * %RuntimeData% and %Runtime% in paths through RuntimeTools.ResolvePath.
 */
using VelmeTro.InternetUpdate.RuntimeBase;
using System;
using System.IO;

namespace VelmeTro.InternetUpdate.Updater
{
	class AppFolders
	{
		private class MyResolver : RuntimeTools.IVariableResolver
		{
			private AppFolders parent;

			public MyResolver (AppFolders parent)
			{
				this.parent = parent;
			}

			public string ResolveVariable (string variable)
			{
				// Names match case-insensitively; any other name resolves to an empty string.
				switch (variable.ToLower ())
				{
					case "userdata": return parent.UserData;
					case "shareddata": return parent.SharedData;
					case "runtimedata": return parent.RuntimeData;
					case "runtime": return parent.Runtime;
					default: return "";
				}
			}
		}

		public String AppSpecific
		{
			get;
			set;
		}

		public String RuntimeData
		{
			get
			{
				// Runtime data lives in the shared, machine-wide application data folder.
				return SharedData;
			}
		}

		public String SharedData
		{
			// Recomputed on each read from the common application data folder plus AppSpecific.
			get { return Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.CommonApplicationData), AppSpecific); }
		}

        public String UserData
		{
			get { return Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), AppSpecific); }
		}

        public String Runtime
		{
			get { return RuntimeBase.Runtime.ExecutableDirectory; }
		}

		public String GetFullPath (String path)
		{
			return RuntimeTools.ResolvePath (path, new MyResolver (this));
		}

		public static AppFolders Factory
		{
			// Each access builds a new instance.
			get
			{
                AppFolders appFolders = new AppFolders();
                // Gives a path relative to the common and local application data folders, e.g.
                // VelmeTro\Updater.
                appFolders.AppSpecific = @"VelmeTro\" + RuntimeBase.Runtime.SelfUpdatableName;
				return appFolders;
            }
		}
    }
}
