/*
 * Contract that checks a file given by name and returns a pass or fail result.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IFileChecker
	{
		bool CheckFile(string filename);
	}
}
