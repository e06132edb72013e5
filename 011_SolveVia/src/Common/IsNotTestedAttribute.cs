using System;

namespace SolveVia.Common
{
    /// <summary>
    /// Attribute to mark methodes as not tested by developer.
    /// </summary>
    public class IsNotTestedAttribute : Attribute
    {
        /// <summary>
        /// Overload of ToString () methods.
        /// </summary>
        /// <returns>
        /// The audit result.
        /// </returns>
        public override string ToString()
        {
            // Fixed marker text; the attribute carries no other data.
            return "Code Sequence Is NOT Tested";
        }
    }
}
