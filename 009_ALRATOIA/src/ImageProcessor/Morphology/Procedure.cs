/*
 * Adapts the morphology operators to IImageProcess: it stores the operation, the structuring
 * element and a cycle count, and Apply maps the operation to its matching cycle class and returns
 * that class's result.
 */
using System.Drawing;
using System.Drawing.Imaging;

using ALRATO.IA;
using ALRATO.IA.SE;
using ALRATO.IA.Morphology;  

namespace ALRATO.IA.ImageProcessor.Morphology
{
    public class Procedure : IImageProcess
    {
        /// <summary>
        /// With the parameterless constructor this keeps the enum's default value of zero, so Apply
        /// runs whichever listed operation has that value, or none.
        /// </summary>
        FSMorphology method;
        /// <summary>
        /// The default element is a 3x3 block of ones, meaning every neighbour around the centre
        /// pixel takes part.
        /// </summary>
        byte[,] se = new byte[,] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
        int cycles = 1;

        public Procedure()
        {

        }

        /// <summary>
        /// The se array is stored by reference, so later changes the caller makes to that array
        /// also change what Apply uses.
        /// </summary>
        public Procedure(FSMorphology method, byte[,] se, int cycles)
        {
            this.method = method;
            this.cycles = cycles;
            this.se = se;
        }

        /// <summary>
        /// Each branch builds a fresh operator with the same se and cycles and returns its Set
        /// output, so no state is kept between calls.
        /// </summary>
        public Bitmap Apply(Bitmap srcImg)
        {
            if (method == FSMorphology.Erosion)
            {
                IMorphology morph = new ALRATO.IA.Morphology.ErosionCycle(se, cycles);
                return morph.Set(srcImg);
            }
            else if (method == FSMorphology.Dilatation)
            {
                IMorphology morph = new ALRATO.IA.Morphology.DilatationCycle(se, cycles);
                return morph.Set(srcImg);
            }
            else if (method == FSMorphology.Opening)
            {
                IMorphology morph = new ALRATO.IA.Morphology.OpenCycle(se, cycles);
                return morph.Set(srcImg);
            }
            else if (method == FSMorphology.Closing)
            {
                IMorphology morph = new ALRATO.IA.Morphology.CloseCycle(se, cycles);
                return morph.Set(srcImg);
            }
            else if (method == FSMorphology.BTopHat)
            {
                IMorphology morph = new ALRATO.IA.Morphology.BTopHatCycle(se, cycles);
                return morph.Set(srcImg);
            }
            else if (method == FSMorphology.WTopHat)
            {
                IMorphology morph = new ALRATO.IA.Morphology.WTopHatCycle(se, cycles);
                return morph.Set(srcImg);
            }
            else if (method == FSMorphology.InnerBoundary)
            {
                IMorphology morph = new ALRATO.IA.Morphology.InnerBoundary(se, cycles);
                return morph.Set(srcImg);
            }
            else if (method == FSMorphology.OuterBoundary)
            {
                IMorphology morph = new ALRATO.IA.Morphology.OuterBoundary(se, cycles);
                return morph.Set(srcImg);
            }
            else if (method == FSMorphology.MorphEdge)
            {
                IMorphology morph = new ALRATO.IA.Morphology.MorphEdge(se, cycles);
                return morph.Set(srcImg);
            }
            // An operation not listed above returns the input bitmap itself, not a copy, so the
            // caller must not dispose it as if it were a separate result.
            return srcImg;
        }
    }
}
