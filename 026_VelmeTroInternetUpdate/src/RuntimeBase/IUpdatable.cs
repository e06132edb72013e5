/*
 * Extends name and version with the install step, rules, description and cautions of one update.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IUpdatable : IUpdatableBase
	{
		IInstallable Installable { get; }
		IUpdateRules Rules { get; }
		IUpdateDescription Description { get; }
		IUpdateCautions Cautions { get; }
	}
}
