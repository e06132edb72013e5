namespace WeldeRix
{
      using System;

      /// <summary>
      /// Limits values to stay within a valid range
      /// </summary>
      internal class Limiter<T> where T : IComparable
      {
      		/// <summary>
      		/// Checks value against min and max, returns number between
      		/// (including max and min)
      		/// </summary>
      		/// <param name="value">Value to check</param>
      		/// <param name="min">Minimum allowed value</param>
      		/// <param name="max">Maximum allowed value</param>
      		/// <returns>The valid value</returns>
      		public static T Limit (T value, T min, T max)
      		{
      			// Min is tested first and the bounds are not checked, so with min above max,
      			// Limit(5, 10, 0) gives 10 and Limit(15, 10, 0) gives 0.
      			if (value.CompareTo(min) < 0)
      				return min;
      			else if (value.CompareTo(max) > 0)
      				return max;
      			else
      				return value;
      		}
      }
}
