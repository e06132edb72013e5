/*
 * Supplies through IFilter.Set a new 7x7 kernel whose 49 cells are all 1, giving every pixel in
 * the window equal weight.
 */
using ALRATO.IA;
using System.Drawing.Imaging;

// 7x7 Mittelwertfilter
namespace ALRATO.IA.Filter
{
    public class Mean7x7 : IFilter
    {
        public int[,] Set()
        {
            return new int[,]{{1,1,1,1,1,1,1 }, 
                              {1,1,1,1,1,1,1 }, 
                              {1,1,1,1,1,1,1 }, 
                              {1,1,1,1,1,1,1 }, 
                              {1,1,1,1,1,1,1 }, 
                              {1,1,1,1,1,1,1 }, 
                              {1,1,1,1,1,1,1 } }; 
        }
    }
}
