/*
 * Supplies a 3x3 sharpening kernel: the Laplace kernel with its centre raised to 5, so its entries
 * sum to 1.
 */
namespace ALRATO.IA.Filter
{
    public class Sharpen3x3:IFilter
	{
        public int[,] Set()
        {            
            return new int[3, 3] { { 0, -1, 0 }, { -1, 5, -1 }, { 0, -1, 0 } };            
        }
	}
}
