using System;

namespace WeldeRix
{
    /// <summary>
    /// Summary description for Limiter.
    /// </summary>
    public class Limiter<T> where T : IComparable
    {
        /// <summary>
        /// Returns min when value is below it, max when above, else value; for Limit(12, 0, 10) the
        /// result is 10. The min check runs first, so when min exceeds max a value below min yields
        /// min.
        /// </summary>
        public static T Limit(T value, T min, T max)
        {
            // This is a real cool generic thingie
            // value, min and max must be of same type and that type must implement IComparable
            // just because we want to do comparisons!!

            if (value.CompareTo(min) < 0)
            {
                return min;
            }
            else
                if (value.CompareTo(max) > 0)
            {
                return max;
            }
            else
            {
                return value;
            }
        }
	}
}
