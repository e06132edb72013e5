/*
 * Marker attribute; its only member returns a fixed descriptive string.
 */
using System;

namespace EvvaTra.Common
{
    public class IsTestedAttribute : Attribute
    {
        public override string ToString()
        {
            return "Code Sequence Is Tested";
        }

    }
}
