namespace ALRATO.IA.Filter
{
	/// <summary>
	/// Summary description for Gauss7x7.
	/// </summary>
	public class Gauss7x7 : IFilter
	{
		public Gauss7x7()
		{

		}

		/// <summary>
		/// Function to specify a 7x7 gauss filter mask.
		/// </summary>
		/// <returns>the 2D 7x7 Gauss filter mask</returns>
		public int [,] Set()
		{
			// The weights sum to 196, so the caller must divide by that sum to keep the
			// brightness.
			return new int[7,7] {{1,1,2,2,2,1,1},
                  {1,2,2,4,2,2,1},
                  {2,2,4,8,4,2,2},
                  {2,4,8,16,8,4,2},
                  {2,2,4,8,4,2,2},
                  {1,2,2,4,2,2,1},
                  {1,1,2,2,2,1,1}};
		}
	}
}
