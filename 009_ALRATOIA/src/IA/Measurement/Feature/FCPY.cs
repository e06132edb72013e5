/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Drawing.Imaging;

namespace IA.Measurement.Feature
{
    public class FCPY
    {
        public FCPY()
        {

        }
    }
}
