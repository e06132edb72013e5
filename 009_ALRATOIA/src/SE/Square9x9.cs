/*
 * Supplies a 9x9 structuring element with all 81 entries set to 1, so every pixel in the 9x9
 * neighbourhood takes part, compared with the 3x3 all-ones default used by Procedure.
 */
namespace ALRATO.IA.SE
{
    /// <summary>
    /// Definition of Structural Element.
    /// </summary>
    public class Square9x9 : ISE
    {
        /// <summary>
        /// Sets the values for the Structural Element
        /// </summary>
        /// <returns></returns>
        public byte[,] Set()
        {
            // A new array is built on each call, so a caller that edits the returned element does
            // not affect other callers.
            byte[,] _Value = new byte[9, 9] { { 1, 1, 1, 1, 1, 1, 1, 1, 1 },
                                              { 1, 1, 1, 1, 1, 1, 1, 1, 1 },
                                              { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, 
                                              { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, 
                                              { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, 
                                              { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, 
                                              { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, 
                                              { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, 
                                              { 1, 1, 1, 1, 1, 1, 1, 1, 1 }};

            return _Value;
        }
    }
}
