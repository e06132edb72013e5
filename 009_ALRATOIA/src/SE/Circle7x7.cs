namespace ALRATO.IA.SE {
    public class Circle7x7 : ISE {
        /// <summary>
        /// A disc of radius 3 around the centre: 37 active cells.
        /// </summary>
        public byte[,] Set() {
            return new byte[,]
            {
                {0, 0, 1, 1, 1, 0, 0},
                {0, 1, 1, 1, 1, 1, 0},
                {1, 1, 1, 1, 1, 1, 1},
                {1, 1, 1, 1, 1, 1, 1},
                {1, 1, 1, 1, 1, 1, 1},
                {0, 1, 1, 1, 1, 1, 0},
                {0, 0, 1, 1, 1, 0, 0}
            };
        }
    }
}
