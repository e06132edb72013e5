namespace ALRATO.IA.Filter
{
	/// <summary>
	/// Filter Class for
	/// PrewitVer filter
	/// </summary>
	public class PrewitVer : IFilter
	{
		#region IFilter Members

		/// <summary>
		/// Columns are weighted +1, 0, -1, so it responds to changes from left to right.
		/// </summary>
		public int [,] Set()
		{
			// Vertical edge detection
			return new int [3,3] 
				{{1,0,-1},
				 {1,0,-1},
				 {1,0,-1}};			
		}

		#endregion
	}
}
