/*
 * Extends the download contract with a local file name, a file checker and a target-path lookup.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IDownloadableFile : IDownloadable
	{
		string LocalFileName { get; }
		IFileChecker FileChecker { get; }
		string GetLocalTargetFileName(string targetDirectory);
	}
}
