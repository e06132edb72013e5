/*
 * Identifies an installation or update by its name and version string.
 */
using System;

namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IUpdatableBase
	{
		string Name { get; }
		string Version { get; }
	}
}
