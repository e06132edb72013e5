/*
 * Checks that looking up a product with no registry entry gives null instead of a version.
 */
using VelmeTro.InternetUpdate;
using Xunit;

namespace Tests.VelmeTroInternetUpdateTests
{
	public class UpdaterLinkTests
	{
		[Fact]
		public void MissingEntryHasNoRegisteredVersion()
		{
			Assert.Null(UpdaterLink.FindRegisteredVersion("NoSuchProduct"));
		}
	}
}
