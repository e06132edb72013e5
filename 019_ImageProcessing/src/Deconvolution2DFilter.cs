using System;
using CDS;
using TaldeVel;
using System.Diagnostics;

namespace ImageProcessing
{
    /// <summary>
    /// This class is used to deconvolve using a 2D filter.
    /// 
    /// </summary>
	public class Deconvolution2DFilter : ImageToImageFilter, IDisposable
    {
        #region public classes
        public class ParameterSet : ICloneable
        {
            public EDeconvolutionMethod2D DeconvMethod = EDeconvolutionMethod2D.eNearestNeighbor;
            public double RefractiveIndex = 1;
            public ParameterSet()
            {
            }
            /// <summary>
            /// Every field must be copied here. The Parameters property works only through clones,
            /// so a field left out would be lost.
            /// </summary>
            public virtual object Clone()
            {
                ParameterSet pClone = new ParameterSet();
                pClone.DeconvMethod = this.DeconvMethod;
                pClone.RefractiveIndex = this.RefractiveIndex;
                return pClone;
            }
        };
        #endregion

        #region protected members
        protected ParameterSet m_Parameters;
        #endregion

        #region  Constructors
        public Deconvolution2DFilter(Filter.CancelTestDelegate pPerformAdditionalCancelTest)
            : base(pPerformAdditionalCancelTest)
        {
            m_Parameters = new ParameterSet();
        }
        #endregion
        #region Public members
        public ParameterSet Parameters
        {
            get
            {// makes a clone of our parameter set before returning it
                // A clone is returned so changes made by the caller do not reach the running
                // filter until the set is assigned back.
                ParameterSet pRetParams = (ParameterSet)m_Parameters.Clone();
                return pRetParams;
            }
            set
            {// makes a clone of the passed in parameter set before assigning ourselves the values.
                // Assigning null throws NullReferenceException, because Clone is called on the
                // value.
                m_Parameters = (ParameterSet)value.Clone();
            }
        }
        /******************************************************
         * Implementation of IDisposable
         * *******************************************************/

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // get rid of managed resources here.
            }
        }

        /// <summary>
        /// Dispose should invoke Dispose(true). This is the only place where
        /// Dispose(bool) should be called with a parameter of true. This is
        /// the only method that doesn't need to call 
        /// GC.SuppressFinalize(this), because it is either called by the 
        /// user, in which case the class doesn't need to be finalized anyway
        /// (since every user should call Dispose explicitly) or by the class'
        /// Finalize method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// generates the output image. 
        /// Post: a new output image DMImage is created and set.
        /// </summary>
        public override void GenerateOutputData()
        {
            // The full type name, "ImageProcessing.Deconvolution2DFilter", is passed when the
            // output image is created.
            m_pOutputImage = CreateOutputImage(this.GetType().ToString());
            UpdateOutputData();
        }

        /// <summary>
        /// Update output data sets the output data to the result of the filter operation
        /// Post: The OutputImage has been updated accordingly. If the operation
        /// is cancelled, the output image is deleted and set to null.
        /// </summary>
        public override void UpdateOutputData()
        {
            DMImageDescription pInputImageDescr = null;
            DMImageDescription pOutputImageDescr = null;
            uint Idx;
            int i;

            pInputImageDescr = m_pInputImage.GetImageDescription();
            pOutputImageDescr = m_pOutputImage.GetImageDescription();
            ulong inputMemoryAddress;
            ulong outputMemoryAddress = (ulong)0;
            bool stackFound = false;
            int dimOfStack = 0;
            SubImage pSubInputImage = null;
            SubImage pSubOutputImage = null;
            DMImageDescription pInputStackImageDescr = null;
            DMImageDescription pOutputStackImageDescr = null;

            // If more than one dimension is a plane-number dimension, the last one found is
            // treated as the stack.
            for (i = 0; i < pInputImageDescr.NumberOfDimensions; ++i)
            {
                if (pInputImageDescr.GetDimDescription(i).DimID == EDimIdentifier.ePlaneNb)
                {
                    stackFound = true;
                    dimOfStack = i;
                }
            }
            if (stackFound)
            {
                // The descriptions are cloned before the stack dimension is removed, because the
                // full descriptions are still read inside the loop for the per-plane byte
                // increments.
                pInputStackImageDescr = pInputImageDescr.Clone() as DMImageDescription;
                // We need to remove the information corresponding to the stack
                // in order to use the filter on a stack
                pInputStackImageDescr.RemoveDimDescription(dimOfStack);
                pOutputStackImageDescr = pOutputImageDescr.Clone() as DMImageDescription;
                // We remove the information corresponding to the stack
                pOutputStackImageDescr.RemoveDimDescription(dimOfStack);
                // We loop over all the images in the stack
                UInt64 numberOfStackElements = pInputImageDescr.GetDimDescription(dimOfStack).NumberOfElements;
                // Addresses are byte offsets from the start of each image. Each plane adds the
                // stack dimension's byte increment. With an increment of 262144, plane 3 starts at
                // offset 786432.
                inputMemoryAddress = (ulong)0;
                outputMemoryAddress = (ulong)0;

                // Cancellation is checked before each plane, so planes after a cancel are never
                // processed. The partly filled output is then deleted below.
                for (Idx = 0; !StopExecution && Idx < numberOfStackElements; Idx++)
                {
                    // Input and output advance by their own increments, so their memory layouts
                    // need not match. Both sub-images use the same plane index.
                    pSubInputImage = m_pInputImage.GetSubImage(inputMemoryAddress, pInputStackImageDescr);
                    pSubOutputImage = m_pOutputImage.GetSubImage(outputMemoryAddress, pOutputStackImageDescr);
                    //We process this sub image
                    ProcessStack(pSubInputImage, pSubOutputImage);

                    //We increment the memory addresses of the input and output images
                    inputMemoryAddress += pInputImageDescr.GetDimDescription(dimOfStack).MemoryIncrement.BytesInc;
                    //We increment the output pointer
                    outputMemoryAddress += pOutputImageDescr.GetDimDescription(dimOfStack).MemoryIncrement.BytesInc;
                }
            }
            else
            {
                // Without a plane dimension, the whole image is filtered in a single call.
                ProcessStack(m_pInputImage, m_pOutputImage);
            }

            // After a cancel, OutputImage is null, so callers must check it before use.
            if (StopExecution)
            {
                // Delete is only called on a DMImage output. Any other output type is just
                // dropped.
                if (m_pOutputImage is DMImage)
                {
                    ((DMObject)(m_pOutputImage as DMImage)).Delete();
                }
                m_pOutputImage = null;
            }
        }

        public override String GetSuffixString()
        {
            string pSuffixString = null;
            pSuffixString = "_";
            // Any method other than nearest-neighbour gives the no-neighbour suffix. For example,
            // nearest-neighbour yields "_NearestNeighborsDeblur".
            switch (m_Parameters.DeconvMethod)
            {
                case EDeconvolutionMethod2D.eNearestNeighbor:
                    pSuffixString += "NearestNeighbors";
                    break;
                default:
                    pSuffixString += "NoNeighbors";
                    break;
            }
            pSuffixString += "Deblur";
            return pSuffixString;
        }
        /// <summary>
        ///  This method get a little description of the performed filtering
        /// </summary>
        /// <returns>A string that describes the performed filtering</returns>
        public override String BatchJobDescription()
        {
            string pReturnString = null;

            pReturnString = "Deconvolution 2D " ;
 	        switch(m_Parameters.DeconvMethod)
	        {
		        case EDeconvolutionMethod2D.eNearestNeighbor:
                    pReturnString += "Nearest-Neighbor" + ". " + "\r\n";
			        break;
		        case EDeconvolutionMethod2D.eNoNeighbor:
                    pReturnString += "No-Neighbor" + ". " + "\r\n";
			        break;
		        default:
			        // Debug.Assert fires only in debug builds. In a release build an unknown
			        // method returns "Deconvolution 2D " with no method name.
			        Debug.Assert(false);
     	        break;
            }
            return pReturnString;
        }
        /// <summary>
        /// This method gets a description of the performed filtering, in order to give the
        /// elements required to obtain the same processing the next time.
        /// </summary>
        /// <returns></returns>
        public override String InfoString()
        {
            string retString;
            DMImage pInputImage = null;

            retString = "";
            // The input name is only reported when the input is a DMImage.
            if (this.InputImage is DMImage)
            {
                pInputImage = (this.InputImage as DMImage);
                retString += "Input image: " + pInputImage.Name + ". " + "\r\n";
            }
            switch (m_Parameters.DeconvMethod)
            {
                case EDeconvolutionMethod2D.eNearestNeighbor:
                    {
                        retString += "Nearest-Neighbor Deconvolution" + ". " + "\r\n";
                        break;
                    }// end of case EDeconvolutionMethod2D.eNearestNeighbor:
                case EDeconvolutionMethod2D.eNoNeighbor:
                    {
                        retString += "No-Neighbor Deconvolution" + ". " + "\r\n";
                        break;
                    }// end of case EDeconvolutionMethod2D.eNoNeighbor:
                default:
                    {
                        System.Diagnostics.Debug.Assert(false);
                        break;
                    }// end of default:
            }// end of switch(m_Parameters.DeconvMethod)
            return retString;

        }
        #endregion
    }
}
