/*
 * Copies the spectral database's display name list for dyes into the GUI subject node as an array
 * and publishes the change with SubjectManager.Update. Failures are traced, and DoCommand still
 * returns true.
 */
using System;

using CommonDataStructures;
using SoftwarePatterns;

namespace GUISubject.Commands
{
	/// <summary>
	/// Summary description for Command_SpectralDB_CreateNiceDyeDisplayNameList.
	/// </summary>
	public class Command_SpectralDB_CreateNiceDyeDisplayNameList : SoftwarePatterns.Command
	{
		public Command_SpectralDB_CreateNiceDyeDisplayNameList()
		{
		}

		//--------------------------------------------------------

		protected override bool DoCommand()
		{
			try
			{
				System.Collections.ArrayList components = SpectralDataBaseManager.Instance.Subject.NiceDyeDisplayNameList.Value;
				// ToArray copies the entries into a new array, so later additions or removals in
				// the ArrayList are not seen by the GUI entry.
				GUISubjectNode.Instance.NiceDyeNameDisplayList.Set(components.ToArray());
				SoftwarePatterns.SubjectManager.Update();
			}
			catch (Exception ex)
			{
				DebugTracer debugTracer = new DebugTracer();
				debugTracer.Write(ex);
				debugTracer.Trace();
			}
			return true;
		}
	}
}
