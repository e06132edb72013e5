using System;

namespace ALRATO.IA
{
    /// <summary>
    /// Mathematical helper functions.
    /// </summary>
    public class FSMath
    {
        /// <summary>
        /// Gauss bell over the plane: 1 at (0,0), falling off with the distance from there;
        /// a is the spread (standard deviation) in pixels.
        /// </summary>
        public static float Gauss3D(int x, int y, float a)
        {
            return (float)Math.Exp(-(x * x + y * y) / (2.0 * a * a));
        }
    }
}
