/*
 * Scatterplot lookup modes, implicitly numbered from 0.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EScatterplotLookupMode
	{
		eOff,
		eColocOnly,
		eColocOnlyBlackWhite,
		eOverlay,
		/// <summary>
		/// These aliases share eOverlay's value 3, so code cannot tell them apart.
		/// </summary>
		eAdd = eOverlay,
		InIntensityNotInCluster = eOverlay
	}
}
