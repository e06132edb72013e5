using System;
using System.Reflection;
using System.IO;
using VelmeTro.InternetUpdate.RuntimeBase.Registration;

namespace VelmeTro.InternetUpdate.RuntimeBase
{
	/// <summary>
	/// Stellt grundlegende Services (Datenablage, Fehlermeldung, Tracing) bereit.
	/// Die wichtigste Funktion bilden die Routinen zur Rückmeldung
	/// der von dem Updater installierten Programme.
	/// </summary>
	sealed class Runtime
	{
		static string _dataDirectory = "";
		/// <summary>
		/// Verzeichnis für die Ablage der Registrierungsdateien
		/// </summary>
		public static String DataDirectory
		{
			// Empty until set, so paths built from it are relative to the current directory.
			get
			{
				return _dataDirectory;
			}
			set
			{
				_dataDirectory = value;
			}
		}

		static RegistrationFile _registrationFile = null;

		/// <summary>
		/// registrationfile object, reflecting installations.updater
		/// </summary>
		internal static RegistrationFile RegistrationFile
		{
			get
			{
				// Created only once; changing DataDirectory afterwards does not move it.
				if (_registrationFile == null)
					// lazy creation of registration file, because only at this point the data directory is definitely known.
					_registrationFile = new RegistrationFile (Path.Combine (_dataDirectory, @"installations.updater"));
				return _registrationFile;
			}
		}

		static IExceptionCollector _exceptionCollector = new DumpExceptionCollector();

		/// <summary>
		/// aktuelle exception collector
		/// </summary>
		public static IExceptionCollector ExceptionCollector
		{
			set
			{
				_exceptionCollector = value;
			}
			get
			{
				// Setting null is allowed; the next read replaces it with a collector that
				// discards everything.
				if (_exceptionCollector == null)
				{
					NullExceptionCollector exceptionCollector = new NullExceptionCollector ();
					_exceptionCollector = exceptionCollector;
					return exceptionCollector;
				}
				else
					return _exceptionCollector;
			}
		}

		static ITracer _tracer;

		public static ITracer Tracer
		{
			set
			{
				_tracer = value;
			}
			get
			{
				// Same as ExceptionCollector: null is swapped for a tracer that ignores all text.
				if (_tracer == null)
				{
					NullTracer tracer = new NullTracer ();
					_tracer = tracer;
					return tracer;
				}
				else
					return _tracer;
			}
		}

		/// <summary>
		/// the name under which the updater itself is registered
		/// </summary>
		public static String SelfUpdatableName
		{
			get
			{
				return "Updater";
			}
		}

		public static String ExecutableFileName
		{
			get
			{
				String result = String.Empty;
				Assembly assembly = Assembly.GetExecutingAssembly ();

				// The location of the assembly holding this code, not always the one that started
				// the process.
				if (assembly != null)
					result = assembly.Location;

				return result;
			}
		}
		
		public static String ExecutableDirectory
		{
			get
			{
				return Path.GetDirectoryName (ExecutableFileName);
			}
		}

		public static String ExecutableVersion
		{
			get
			{
				Version version = Assembly.GetExecutingAssembly().GetName().Version;

				if (version != null)
					return version.ToString();
				else
					return null;
			}
		}

		/// <summary>
		/// read installation data
		/// </summary>
		/// <param name="collector"></param>
		public static void ReadInstallations (RegistrationFile.ICollector collector)
		{
			// Order matters: the collector first gets the filtered *.regupdater records, then
			// installations.updater, and last the changes. Because a search keeps the last match,
			// changed records win over the rest.
			RegistrationFile.StandardCollector collected = new RegistrationFile.StandardCollector ();

			DetectRegistrationFiles.ReadInstallationsAndChanges (new RegistrationFile (Path.Combine (DataDirectory, @"regupdaters.updater")),
				DataDirectory,
				@"*.regupdater",
				collector,
				collected);
			
			RegistrationFile.ReadInstallations (collector);
			collected.Collect (collector);

		}

		/// <summary>
		/// output exception
		/// </summary>
		private class DumpExceptionCollector : IExceptionCollector
		{
			#region IExceptionCollector Members

			public void Add (Exception exception)
			{
				if (exception != null)
					Console.Out.WriteLine (exception.Message);
			}

			#endregion
		}

		private class NullExceptionCollector : IExceptionCollector
		{
			#region IExceptionCollector Members

			public void Add (Exception exception)
			{
				// nothing
			}

			#endregion
		}

		private class NullTracer : ITracer
		{
			#region ITracer Members

			public void Add (String text)
			{
				// nothing
			}

			#endregion
		}
	}
}
