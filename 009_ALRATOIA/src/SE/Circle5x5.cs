/*
 * Returns a fresh 5x5 mask of ones with zeroed corners, a roughly circular structuring element.
 */
namespace ALRATO.IA.SE {
    public class Circle5x5 : ISE {
        public byte[,] Set() {
            return new byte[,]
            {
                {0, 1, 1, 1, 0},
                {1, 1, 1, 1, 1},
                {1, 1, 1, 1, 1},
                {1, 1, 1, 1, 1},
                {0, 1, 1, 1, 0}
            };
        }
    }
}
