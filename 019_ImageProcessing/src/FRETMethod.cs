/*
 * Three FRET calculation methods, each reachable under three names that share one value.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum FRETMethod
	{
		eWouters,
		eJalink,
		eJapanese,
		/// <summary>
		/// Aliases reuse values 0 to 2, so a switch must not list two names of one value as cases.
		/// </summary>
		METHOD_FRET_SE_WO_LEAKAGE_AND_CROSS_TALKS = eWouters,
		METHOD_FRET_SE_WITH_EXPLICIT_FACTORS = eJalink,
		METHOD_FRET_SE_ONLY = eJapanese,
		Method1 = eWouters,
		Method2 = eJalink,
		Method3 = eJapanese
	}
}
