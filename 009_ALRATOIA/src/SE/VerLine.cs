/*
 * Supplies a 3x3 structuring element whose middle column alone is set.
 */
namespace ALRATO.IA.SE
{
    public class VerLine : ISE
    {
        public byte[,] Set()
        {
            return new byte[,] { { 0, 1, 0 }, { 0, 1, 0 }, { 0, 1, 0 } };
        }
    }
}
