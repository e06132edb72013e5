// 15x15 Mittelwertfilter
namespace ALRATO.IA.Filter
{
    /// <summary>
    /// 15x15 mean kernel: all 225 weights are 1, so the normalised sum is the average of the window.
    /// </summary>
    public class Mean15x15 : IFilter
    {
        public int[,] Set()
        {
            int[,] mask = new int[15, 15];
            for (int i = 0; i < 15; i++)
                for (int j = 0; j < 15; j++)
                    mask[i, j] = 1;
            return mask;
        }
    }
}
