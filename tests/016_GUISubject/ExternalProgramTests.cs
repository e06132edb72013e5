using GUISubject.Commands;
using Xunit;

namespace Tests.GUISubjectTests
{
	public class ExternalProgramTests
	{
		[Fact]
		public void WithoutTheRegisteredAnalysisProgramNothingIsSentToIt()
		{
			// No registry entry of the program on this machine: the command's own "not found" path.
			Assert.False(CommandSendFileToMMAF.CanDoMMAFExport());
			CommandSendFileToMMAF cmd = new CommandSendFileToMMAF(null);
			cmd.ID = 1;
			Assert.False(cmd.Do());
		}
	}
}
