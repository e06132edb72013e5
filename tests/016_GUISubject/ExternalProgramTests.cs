using GUISubject.Commands;
using Xunit;

namespace Tests.GUISubjectTests
{
	public class ExternalProgramTests
	{
		[Fact]
		public void WithoutTheRegisteredAnalysisProgramTheExportIsNotOffered()
		{
			// No registry entry of the program on this machine: the command's own "not found" answer.
			Assert.False(CommandSendFileToMMAF.CanDoMMAFExport());
		}
	}
}
