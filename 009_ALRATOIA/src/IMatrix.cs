namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IMatrix.
	/// </summary>
	public interface IMatrix
	{
		/// <summary>
		/// Changes srcMatrix in place, which is why it is passed by reference.
		/// </summary>
		void Apply(ref float[,] srcMatrix, FSMatrixOperation matrixOP);
		/// <summary>
		/// Creates a new matrix of the requested form.
		/// </summary>
		float[,] Generate(FSMatrix matrixForm);	
	}
}
