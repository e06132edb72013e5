/*
 * None aliases eStandard (0) and Grynkiewicz1985 aliases eGrynkiewiz (1).
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum RatioMethod
	{
		eStandard,
		eGrynkiewiz,
		None = eStandard,
		Grynkiewicz1985 = eGrynkiewiz
	}
}
