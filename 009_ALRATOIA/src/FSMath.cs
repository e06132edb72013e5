using System;

namespace ALRATO.IA
{
    /// <summary>
    /// Mathematical helper functions.
    /// </summary>
    public class FSMath
    {
        /// <summary>
        /// Gauss bell over the plane: 1 at (0,0), exp(-a * (x*x + y*y)) elsewhere; a is the
        /// steepness of the fall-off.
        /// </summary>
        public static float Gauss3D(int x, int y, float a)
        {
            return (float)Math.Exp(-a * ((double)x * x + (double)y * y));
        }
    }
}
