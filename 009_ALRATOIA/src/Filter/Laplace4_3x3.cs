/*
 * Supplies a 3x3 Laplace kernel, with 4 at the centre and -1 at the four edge neighbours, whose
 * entries sum to 0.
 */
namespace ALRATO.IA.Filter
{
	public class Laplace4_3x3:IFilter
	{
        public int[,] Set()
        {            
            return new int[3, 3] { { 0, -1, 0 }, { -1, 4, -1 }, { 0, -1, 0 } };            
        }
	}
}
