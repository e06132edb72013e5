namespace ALRATO.IA.SE
{
	/// <summary>
	/// Summary description for Line135Grad.
	/// </summary>
	public class Line135Grad : ISE
	{
		public byte[,] Set()
		{
			// The ones run along the main diagonal, from the top-left to the bottom-right.
			return new byte[3,3]  {{1,0,0},		// 135 deg line
				{0,1,0}, 
				{0,0,1}};
		}
	}
}
