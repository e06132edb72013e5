/*
 * Decides from a given installation whether an update's rules are met.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IUpdateRules
	{
		bool RulesChecked(IUpdatableBase installation);
	}
}
