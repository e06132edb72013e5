namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für ISE.
	/// </summary>
	public interface ISE
	{
		/// <summary>
		/// Returns the structuring element as a byte matrix.
		/// </summary>
		byte[,] Set();
	}
}
