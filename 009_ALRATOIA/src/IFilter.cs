namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IFilter.
	/// </summary>
	public interface IFilter
	{
		/// <summary>
		/// Returns the filter kernel as an integer matrix.
		/// </summary>
		int[,] Set();
	}
}
