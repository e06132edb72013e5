/*
 * Chooses Lorentz or Gauss PSF generation; eSTEDGenType_Lorentz is value 0 and the default.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum ESTEDPSFGenType
	{
		eSTEDGenType_Lorentz,
		eSTEDGenType_Gauss
	}
}
