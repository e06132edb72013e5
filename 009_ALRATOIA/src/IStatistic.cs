using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IStatistic.
	/// </summary>
	public interface IStatistic
	{
		/// <summary>
		/// Fills separate statistics for the red, green and blue channels of imgSrc.
		/// </summary>
		void Calc( Bitmap imgSrc, ref StatisticData R, ref StatisticData G, ref StatisticData B );
	}
}
