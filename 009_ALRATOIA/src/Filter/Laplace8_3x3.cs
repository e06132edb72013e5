using ALRATO.IA;
using System.Drawing.Imaging;

// Hochpassfilter
namespace ALRATO.IA.Filter
{
    /// <summary>
    /// Laplace kernel over 8 neighbours: the weights sum to 0, so flat areas give 0 and only edges
    /// remain.
    /// </summary>
    public class Laplace8_3x3 : IFilter
    {
        public int[,] Set()
        {
            return new int[,]{{-1,-1,-1},
                              {-1, 8,-1},
                              {-1,-1,-1}};// Eine (3x3) Matrix , mit 1 Feld = 8 , und alle anderen sind = -1
        }
    }
}
