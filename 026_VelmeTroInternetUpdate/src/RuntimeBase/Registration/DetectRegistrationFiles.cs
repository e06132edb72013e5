/*
 * Gathers installation records from all registration files that match a file pattern. It compares
 * them with a separate registration file to find new, changed and vanished entries. Records from
 * the files first pass through SubscriberFilter, which keeps one record per name. They then go to
 * the caller's collector and to a local collector used for the comparison. Entries found only in
 * the registration file and not yet deleted are marked deleted and reported as changes.
 */
using System;
using System.Collections.Generic;

namespace VelmeTro.InternetUpdate.RuntimeBase.Registration
{
	public class DetectRegistrationFiles
	{
		/// <summary>
		/// read all Installation records from the registration files matching the pattern
		/// </summary>
		/// <param name="collector"></param>
		internal static void ReadInstallations(String localBaseDir, String pattern, RegistrationFile.ICollector collector)
		{
			// Files are read one after another into the same collector, so with a collector that
			// keeps the last record per name a later file can override an earlier one.
			String [] files = RuntimeTools.FindMatchingFiles(localBaseDir, pattern, null);
			if (files != null)
				foreach (String file in files)
				{
					RegistrationFile registrationFile = new RegistrationFile(file);
					registrationFile.ReadInstallations(collector);
				}
		}

		private class SubscriberFilter : RegistrationFile.ICollector
		{
			RegistrationFile.StandardCollector collector;

			public SubscriberFilter()
			{
				this.collector = new RegistrationFile.StandardCollector();
			}

			private static Boolean IsRegisteredBySubscriber(Installation installation)
			{
				return installation != null && installation.Registrar != null && installation.Registrar == @"UpdateSubscriber";
			}

			public void Add(Installation installation)
			{
				// A record whose registrar is "UpdateSubscriber" only enters when its name is not
				// yet held; any other record replaces an earlier one with the same name.
				if (installation != null && installation.Name != null && ((collector.Find(installation.Name) == null || !IsRegisteredBySubscriber(installation))))
						collector.Add(installation);
			}

			public void Collect(RegistrationFile.ICollector collector)
			{
				this.collector.Collect(collector);
			}

			internal static void ReadInstallations(String localBaseDir, String pattern, RegistrationFile.ICollector collector)
			{
				SubscriberFilter filter = new SubscriberFilter();
				DetectRegistrationFiles.ReadInstallations(localBaseDir, pattern, filter);
				// Forwarding happens only after every file is read, so the caller gets the final
				// record for each name.
				filter.Collect(collector);
			}
		}

		private static Boolean Equals(String [] arr1, String [] arr2)
		{
			// The same reference, including both null, counts as equal; one null or different
			// lengths do not. Elements are compared with string ==, which is ordinal and
			// case-sensitive.
			if (arr1 == arr2)
				return true;

			if (arr1 != null && arr2 != null && arr1.Length == arr2.Length)
			{
				for (int i = 0; i < arr1.Length && i < arr2.Length; i++)
					if (arr1[i] != arr2[i])
						return false;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// read new registrations and changed registrations,
		/// considering also information that is in the subscriber folder
		/// </summary>
		/// <param name="registrationFile"></param>
		/// <param name="localBaseDir"></param>
		/// <param name="pattern"></param>
		/// <param name="collector"></param>
		/// <param name="collectorChanges"></param>
		internal static void ReadInstallationsAndChanges(RegistrationFile registrationFile, String localBaseDir, String pattern, RegistrationFile.ICollector collector, RegistrationFile.ICollector collectorChanges)
		{
			if (registrationFile == null)
			{
				SubscriberFilter.ReadInstallations(localBaseDir, pattern, collector);
				return;
			}

			RegistrationFile.StandardCollector registered = new RegistrationFile.StandardCollector();
			registrationFile.ReadInstallations(registered);

			RegistrationFile.StandardCollector read = new RegistrationFile.StandardCollector();
			// MultiCollector sends each filtered record both to the caller and into read for the
			// comparison below.
			SubscriberFilter.ReadInstallations(localBaseDir, pattern, new RegistrationFile.MultiCollector(collector, read));

			foreach (Installation readOne in read.Dictionary.Values)
			{
				Installation registeredOne = null;
				if (registered.Dictionary.TryGetValue(readOne.Name, out registeredOne))
				{
					// A record known to both sides is a change only if version, folder list or
					// deleted flag differ. Matched names are removed from registered, so the later
					// loop sees only names that no file still carries.
					if (readOne.Version != registeredOne.Version ||
						!Equals(readOne.InstallationFolders, registeredOne.InstallationFolders) ||
						readOne.Deleted != registeredOne.Deleted)
					{
						collectorChanges.Add(readOne);
					}
					registered.Dictionary.Remove(readOne.Name);
				}
				else
					collectorChanges.Add(readOne);
			}

			foreach (Installation registeredOne in registered.Dictionary.Values)
			{
				if (!registeredOne.Deleted)
				{ 
					// This sets the flag on the object taken from the registration file, and
					// collectorChanges receives that changed object.
					registeredOne.Deleted = true;
					collectorChanges.Add(registeredOne);
				}
			}

		}
	}
}
