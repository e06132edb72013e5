/*
 * Switches the GUI configuration to the floating dyes view and publishes it. It then passes the
 * caller-set name suggestion, emission flag and graph to the spectral database manager.
 */
using CommonDataStructures;
using SoftwarePatterns;

namespace GUISubject.Commands
{
	/// <summary>
	/// Summary description for Command_SpectralDB_AddSpectrum.
	/// </summary>
	public class Command_SpectralDB_AddSpectrum : SoftwarePatterns.Command
	{
		public CommonDataStructures.IGraph Graph;
		public string NameSuggestion;
		/// <summary>
		/// Defaults to an emission spectrum unless the caller clears it.
		/// </summary>
		public bool Emission = true;

		//--------------------------------------------------------

		public Command_SpectralDB_AddSpectrum()
		{
		}

		//--------------------------------------------------------

		protected override bool DoCommand()
		{
			GUISubjectNode.Instance.ConfigID.Set("Dyes-Floating");
			SubjectManager.Update();

			SpectralDataBaseManager.Instance.AddSpectrum(NameSuggestion, Emission, Graph);
			return true;
		}
	}
}
