using System;
using System.Runtime.InteropServices;

using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// Filter to merge two images into one.
    /// </summary>
    public  partial class MergeFilter : ImageToImageFilter, IDisposable
    {
        /// <summary>
        /// Directional query parameters.
        /// </summary>
        public class ParameterSet : ICloneable
        {
            /// <summary>
            /// Determines which dimension has to be merged.
            /// </summary>
            public EDimIdentifier MergeDimension = EDimIdentifier.eDim_x;

            /// <summary>
            /// Specifies if the input images should be merged to each other as different
            /// channels. False indicates a merge along the joint MergeDimension.
            /// </summary>
            public bool ChannelMerge = false;

            /// <summary>
            /// Parameter to set if the real world coordinates are to be included in the 
            /// resulting image.
            /// </summary>
            public bool ApplyRealWorldPositions = false;

            /// <summary>
            /// Constructor.
            /// </summary>
            public ParameterSet()
            {
            }

            /// <summary>
            /// Clones all members of this parameter set, i.e. performs a shallow copy.
            /// </summary>
            /// <returns>Object with all members cloned.</returns>
            public virtual object Clone()
            {
                ParameterSet cloneResult = null;

                cloneResult = new ParameterSet();

                cloneResult.MergeDimension = this.MergeDimension;
                cloneResult.ChannelMerge = this.ChannelMerge;
                cloneResult.ApplyRealWorldPositions = this.ApplyRealWorldPositions;

                return cloneResult;
            }
        }

        /// <summary>
        /// Current parameters
        /// </summary>
        protected ParameterSet m_Parameters = null;
        /// <summary>
        /// Second input image.
        /// </summary>
        private IImage m_pInputImage2 = null;

        /// <summary>
        /// The reference is stored before VerifyImage runs, so it stays assigned even if
        /// verification throws.
        /// </summary>
        public IImage SecondInputImage
        {
            get
            {
                return m_pInputImage2;
            }

            set
            {
                m_pInputImage2 = value;

                VerifyImage(m_pInputImage2, 2);
            }
        }

        /// <summary>
        /// Gets or sets the parameters of this filter.
        /// </summary>
        public ParameterSet Parameters
        {
            get
            {
                // Return a copy of the parameters.
                ParameterSet obj = (ParameterSet)m_Parameters.Clone();
                return obj;
            }

            set
            {
                // Make a copy of the parameters, do not take a reference!
                m_Parameters = (ParameterSet)value.Clone();
            }
        }

        public override void UpdateOutputData()
        {
            GenerateOutputData();
        }

        /// <summary>
        /// Ratio of the pixel spacing along dimension 0 of the two inputs, larger over smaller, so
        /// the result is at least 1. Example: 2 mm over 11 elements gives 2e-3 / 10 = 2e-4, and 1 mm
        /// over 11 elements gives 1e-4, so the factor is 2.
        /// </summary>
        private double GetResulutionDiffenceFactor()
        {
            DMDimensionDescription resolutionDesc = null;
            DMDimensionDescription resolutionDesc2 = null;

            string resolutionUnit = null;
            string resolutionUnit2 = null;

            DMImageDescription curImageDesc = null;
            DMImageDescription curImageDesc2 = null;

            double factor1 = 1;
            double resolution = 1;

            double factor2 = 1;
            double resolution2 = 1;

            double resulutionDiffenceFactor = 1;

            curImageDesc = m_pInputImage.GetImageDescription();
            resolutionDesc = curImageDesc.GetDimDescription(0);
            resolutionUnit = resolutionDesc.Unit;

            factor1 = 1;
            // Units must match exactly, including case. Any other unit keeps factor 1, so that
            // image's length enters unscaled.
            if (resolutionUnit.Equals("nm"))
            {
                factor1 = 1e-9;
            }
            else if (resolutionUnit.Equals("µm"))
            {
                factor1 = 1e-6;
            }
            else if (resolutionUnit.Equals("mm"))
            {
                factor1 = 1e-3;
            }
            else if (resolutionUnit.Equals("m"))
            {
                factor1 = 1;
            }

            // Divides by the number of intervals, not elements, so the axis needs at least two
            // elements for a finite spacing.
            resolution = (resolutionDesc.Length * factor1 / (resolutionDesc.NumberOfElements - 1));


            resolution2 = 1;
            // The second image follows the same unit rules and must already be set when this runs.
            curImageDesc2 = m_pInputImage2.GetImageDescription();
            resolutionDesc2 = curImageDesc2.GetDimDescription(0);
            resolutionUnit2 = resolutionDesc2.Unit;

            factor2 = 1;
            if (resolutionUnit2.Equals("nm"))
            {
                factor2 = 1e-9;
            }
            else if (resolutionUnit2.Equals("µm"))
            {
                factor2 = 1e-6;
            }
            else if (resolutionUnit2.Equals("mm"))
            {
                factor2 = 1e-3;
            }
            else if (resolutionUnit2.Equals("m"))
            {
                factor2 = 1;
            }

            resolution2 = (resolutionDesc2.Length * factor2 / (resolutionDesc2.NumberOfElements - 1));


            // Which input is coarser is not returned, only the size of the difference.
            if (resolution > resolution2)
            {
                resulutionDiffenceFactor = (resolution / resolution2);
            }
            else
            {
                resulutionDiffenceFactor = (resolution2 / resolution);
            }

            return resulutionDiffenceFactor;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.__dtor__();
            }
        }

        /// <summary>
        /// Declared with new, so a call through an ImageToImageFilter reference does not reach this
        /// method.
        /// </summary>
        new public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

    }
}
