/*
 * Returns the caution process names for a given installation as a string array.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IUpdateCautions
	{
		string[] GetCautionProcesses(IUpdatableBase installation);
	}
}
