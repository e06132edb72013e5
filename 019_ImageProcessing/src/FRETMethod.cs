namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum FRETMethod
	{
		eWouters,
		eJalink,
		eJapanese
	}
}
