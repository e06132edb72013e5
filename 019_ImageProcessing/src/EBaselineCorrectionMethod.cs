/*
 * Selects a baseline correction strategy; its members take implicit values 0 through 2.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EBaselineCorrectionMethod
	{
		eMinimum,
		eMean,
		eEliminateAutoFluorescence
	}
}
