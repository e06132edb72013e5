/*
 * Chooses static or dynamic subvolume calculation; eStaticSubvolume is the zero, default value.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EDeconvolutionSubvolumeCalc
	{
		eStaticSubvolume,
		eDynamicSubvolume
	}
}
