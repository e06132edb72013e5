namespace ALRATO.IA.Filter
{
    /// <summary>
    /// Stellt den Laplace 3x3 8 Neighborhood Filter zu verfügung. Maske:
    /// <para></para>
    /// <para>-1  -1  -1</para>
    /// <para> -1  7  -1</para>
    /// <para> -1  -1  -1</para>
    /// </summary>
    public class Laplace8_3x3_2 : IFilter
    {
        /// <summary>
        /// Liefert die Matrixdaten des Laplace 3x3 8 Neighborhood Filter
        /// </summary>
        /// <returns>int[3][3] Filtermaske</returns>
        public int[,] Set()
        {
            // The weights sum to -1 (7 minus 8 neighbours), not 0, so a flat area yields the
            // negated grey value.
            return new int[,] {  {-1,-1,-1}, 
		                         {-1,+7,-1}, 
		                         {-1,-1,-1}};   
        }
    }
}
