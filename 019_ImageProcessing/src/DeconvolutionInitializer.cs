namespace ImageProcessing
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Initializes deconvolution structs for a toolboxprocess
    /// </summary>
    /// <remarks>
    /// The class is a singleton. This allows to have an IsInitialized flag
    /// and prevent multiple initializations at no cost.
    /// </remarks>
    public partial class DeconvolutionInitializer : IDisposable
    {
        /// <summary>
        /// Holds the one instance that Instance() creates on its first call.
        /// </summary>
        private static DeconvolutionInitializer m_pInstance = null;

        public bool IsInitialized;

        private void Destroy()
        {
            ImageProcessingDebugTracer.Trace("DeconvolutionInitializer Destroyed!!!");
        }

        /// <summary>
        /// Returns an instance of the DeconvolutionInitializer class.
        /// Creates the instance on demand.
        /// </summary>
        /// <returns>The single instance.</returns>
        public static DeconvolutionInitializer Instance()
        {
            // The instance is created only on the first call. Every later call returns the same
            // object.
            if (null == m_pInstance)
            {
                m_pInstance = new DeconvolutionInitializer();
            }

            return m_pInstance;
        }

        /// <summary>
        /// Initializes the aqiStructImgInfo struct with data from the datacontainer.
        /// </summary>
        /// <param name="pImgInfo">Struct for deconvolution.</param>
        /// <param name="filename">Name for the image file.</param>
        /// <param name="pImage">Image from the datacontainer.</param>
        /// <param name="refractiveIndex"></param>
        /// <param name="numericAperture"></param>
        /// <param name="binningXY">Binning in both dimensions(values 2 and higher)(not supported on some systems)(AE_binning.h)</param>
        /// <param name="channel">Channel index in the PSF</param>
        /// <param name="ps">Set of parameters.</param>
        public unsafe void InitImgInfo
        (
            aqiStructImgInfo* pImgInfo,
            string filename,
            TaldeVel.IImage pImage,
            float refractiveIndex,
            float numericAperture,
            int binningXY,
            int channel,
            ImageProcessing.Deconvolution3DFilter.ParameterSet ps
        )
        {
            TaldeVel.DMImageDescription pImageDesc = null;
            CommonDataStructures.XMLAnalysator_HardwareSettings pAttributes = null;
            CommonDataStructures.EGUISystemType systemType;

            // The native init call runs first, so fields that are not assigned below keep the
            // values it set. This includes the pixel sizes when an axis has only one element, and
            // the modality for other system types.
            Module1.aqiInitStructImgInfo(pImgInfo);

            pImageDesc = pImage.GetImageDescription();
            // Writes the file name through the pointer slot at the start of the struct.
            GCStringToChar(filename, (sbyte**)pImgInfo);

            pImgInfo->iDataType = 2;

            // The element count is cast to short before the division by binningXY. Counts above
            // 32767 wrap, and a binningXY of zero throws DivideByZeroException. Example: 1024
            // columns with binningXY 2 gives 512.
            pImgInfo->sCols = (short)((short)pImageDesc.GetDimDescription(0).NumberOfElements / binningXY);
            pImgInfo->sRows = (short)((short)pImageDesc.GetDimDescription(1).NumberOfElements / binningXY);
            pImgInfo->sHeight = (short)((short)pImageDesc.GetDimDescription(2).NumberOfElements / binningXY);

            // Pixel sizes are set only when both X and Y have more than one element. Length is in
            // metres, so 1.024e-4 m over 512 columns gives 0.2 um. Math.Abs keeps the size
            // positive when a Length is negative.
            if ((1 < pImgInfo->sCols) && (1 < pImgInfo->sRows))
            {
                pImgInfo->fPixelSizeX = Math.Abs((float)(1e6 * pImageDesc.GetDimDescription(0).Length) / pImgInfo->sCols); // 1e6 -> Conversion "m" to "um".

                pImgInfo->fPixelSizeY = Math.Abs((float)(1e6 * pImageDesc.GetDimDescription(1).Length) / pImgInfo->sRows); // 1e6 -> Conversion "m" to "um".

                // With no Z length or a single plane, the Z size is the mean of X and Y. For
                // example, 0.2 and 0.3 give 0.25.
                if ((0 != pImageDesc.GetDimDescription(2).Length) && (1 < pImgInfo->sHeight))
                {
                    pImgInfo->fPixelSizeZ = Math.Abs((float)(1e6 * pImageDesc.GetDimDescription(2).Length) / pImgInfo->sHeight); // 1e6 -> Conversion "m" to "um".
                }
                else
                {
                    pImgInfo->fPixelSizeZ = (pImgInfo->fPixelSizeX + pImgInfo->fPixelSizeY) / 2;
                }
            }

            ImageProcessingDebugTracer.Trace("Img fPixelSizeX: ");
            ImageProcessingDebugTracer.Trace(pImgInfo->fPixelSizeX.ToString());
            ImageProcessingDebugTracer.Trace("Img fPixelSizeY: ");
            ImageProcessingDebugTracer.Trace(pImgInfo->fPixelSizeY.ToString());
            ImageProcessingDebugTracer.Trace("Img fPixelSizeZ: ");
            ImageProcessingDebugTracer.Trace(pImgInfo->fPixelSizeZ.ToString());

            {
                // retrieval of attributes must be done correctly for cases of image being DMImage or SubImage
                pAttributes = null;
                // A DMImage supplies its own attributes. Any other IImage is cast to SubImage and
                // its Parent is read instead. An image that is neither throws
                // InvalidCastException.
                if (!(pImage is TaldeVel.DMImage))
                {
                    pAttributes = new CommonDataStructures.XMLAnalysator_HardwareSettings(((TaldeVel.SubImage)pImage).Parent);
                }
                else
                {
                    pAttributes = new CommonDataStructures.XMLAnalysator_HardwareSettings((TaldeVel.DMImage)pImage);
                }

                // replace the ".dcf"-value for numericalaperture with the deconvolution parameters-set:
                if (0 < numericAperture)
                {
                    // A positive numericAperture overrides the hardware setting. Zero or a
                    // negative value takes the objective's aperture from the attributes.
                    pImgInfo->fNA = numericAperture;
                }
                else
                {
                    pImgInfo->fNA = (float)
                        (pAttributes.GetObjectiveNumAperture());
                }

                systemType = pAttributes.GetSystemType();
            }
            // Only confocal and widefield fluorescence set eModlty. The trace label here is
            // completed by the wavelength traced after the assignment below.
            if (CommonDataStructures.EGUISystemType.MOD_CONFOCAL == systemType)
            {
                pImgInfo->eModlty = MODALITIES.MOD_CONFOCAL;
                ImageProcessingDebugTracer.Trace("MOD_CONFOCAL EmmWavelength: ");

            }
            else if (CommonDataStructures.EGUISystemType.MOD_WF_FLUORESCENCE == systemType)
            {
                pImgInfo->eModlty = MODALITIES.MOD_WF_FLUORESCENCE;
                ImageProcessingDebugTracer.Trace("MOD_WF_FLUORESCENCE EmmWavelength: ");
            }

            // channel must be a valid index into ps.EmmWavelength.
            pImgInfo->fEmmWavelen = ps.EmmWavelength[channel];

            ImageProcessingDebugTracer.Trace(pImgInfo->fEmmWavelen.ToString());
            pImgInfo->fSphericalAbb = ps.SphericalAberration;

            pImgInfo->fRefractIndx = refractiveIndex;

            // Writes the file name a second time, into the pointer slot 8 bytes into the struct.
            GCStringToChar(filename, (sbyte**)((sbyte*)pImgInfo + 8));
        }

        /// <summary>
        /// Initializes the parameter struct in info for the PSF with data from the datacontainer.
        /// </summary>
        /// <param name="pPsfInInfo">Struct for deconvolution.</param>
        /// <param name="filename">Name for the image file.</param>
        /// <param name="pImage">Image from the datacontainer.</param>
        /// <param name="binningXY">Binning in both dimensions(values 2 and higher)(not supported on some systems)(AE_binning.h)</param>
        public unsafe void InitPsfInInfo
        (
            aqiStructPsfInfo* pPsfInInfo,
            string filename,
            TaldeVel.IImage pImage,
            int binningXY
        )
        {
            TaldeVel.DMImageDescription pImageDesc = null;

            // Initialise the struct before the fields are filled, so unassigned fields keep the
            // native defaults.
            Module1.aqiInitStructPsfInfo(pPsfInInfo);
            GCStringToChar(filename, (sbyte**)pPsfInInfo);

            pPsfInInfo->iDataType = 0;

            pImageDesc = pImage.GetImageDescription();

            // Same short cast and binning division as in InitImgInfo, with the same wrap and
            // divide-by-zero behaviour.
            pPsfInInfo->sCols = (short)((short)pImageDesc.GetDimDescription(0).NumberOfElements / binningXY);
            pPsfInInfo->sRows = (short)((short)pImageDesc.GetDimDescription(1).NumberOfElements / binningXY);
            pPsfInInfo->sHeight = (short)((short)pImageDesc.GetDimDescription(2).NumberOfElements / binningXY);

            ImageProcessingDebugTracer.Trace("PSF x: ");
            ImageProcessingDebugTracer.Trace(pPsfInInfo->sCols.ToString());
            ImageProcessingDebugTracer.Trace("PSF y: ");
            ImageProcessingDebugTracer.Trace(pPsfInInfo->sRows.ToString());
            ImageProcessingDebugTracer.Trace("PSF z: ");
            ImageProcessingDebugTracer.Trace(pPsfInInfo->sHeight.ToString());

            // Each axis is handled on its own. Unlike InitImgInfo, there is no fallback for Z: it
            // stays at the default unless the description has more than two dimensions and more
            // than one plane.
            if (1 < pPsfInInfo->sCols)
            {
                pPsfInInfo->fPixelSizeX = Math.Abs((float)(1e6 * pImageDesc.GetDimDescription(0).Length) / pPsfInInfo->sCols); // 1e6 -> Conversion "m" to "um".
            }

            if (1 < pPsfInInfo->sRows)
            {
                pPsfInInfo->fPixelSizeY = Math.Abs((float)(1e6 * pImageDesc.GetDimDescription(1).Length) / pPsfInInfo->sRows); // 1e6 -> Conversion "m" to "um".
            }

            if ((2 < pImageDesc.NumberOfDimensions) && (1 < pPsfInInfo->sHeight))
            {
                pPsfInInfo->fPixelSizeZ = Math.Abs((float)(1e6 * pImageDesc.GetDimDescription(2).Length) / pPsfInInfo->sHeight); // 1e6 -> Conversion "m" to "um".
            }

            ImageProcessingDebugTracer.Trace("PSF fPixelSizeX: ");
            ImageProcessingDebugTracer.Trace(pPsfInInfo->fPixelSizeX.ToString());
            ImageProcessingDebugTracer.Trace("PSF fPixelSizeY: ");
            ImageProcessingDebugTracer.Trace(pPsfInInfo->fPixelSizeY.ToString());
            ImageProcessingDebugTracer.Trace("PSF fPixelSizeZ: ");
            ImageProcessingDebugTracer.Trace(pPsfInInfo->fPixelSizeZ.ToString());

            // just to have some logic in the status bar ^_^:
            if (-1 == filename.IndexOf("Measured"))
            {
                // The source is decided only by whether the file name contains "Measured". The
                // search is case-sensitive.
                pPsfInInfo->ePSFSrc = PSF_PARAM_SRCS.PSFSRC_CALCULATED;
                ImageProcessingDebugTracer.Trace("DeconvolutionInitializer: PSFSRC_CALCULATED");
            }
            else
            {
                pPsfInInfo->ePSFSrc = PSF_PARAM_SRCS.PSFSRC_MEASURED;
                ImageProcessingDebugTracer.Trace("DeconvolutionInitializer: PSFSRC_MEASURED");
            }
        }

        /// <summary>
        /// Initializes the deconvolution parameters for standard algorithms(ExpectaionMax, Goldsmethod).
        /// </summary>
        /// <param name="pDeconOpsStd">Struct for deconvolution.</param>
        /// <param name="DeconvMethod">Selection of the deconvolution method.</param>
        /// <param name="filename"></param>
        /// <param name="tempDir">path of a valid temporary directory.</param>
        /// <param name="iterations">Number of iterations.</param>
        /// <param name="binningXY">Binning in both dimensions(values 2 and higher)(not supported on some systems)(AE_binning.h)</param>
        /// <param name="saveInterval">Deprecated; the value is ignored.</param>
        public unsafe void InitDeconOpsStd
        (
            aqiStructDeconOpsStd* pDeconOpsStd,
            ImageProcessing.EDeconvolutionMethod DeconvMethod,
            string filename,
            string tempDir,
            int iterations,
            int binningXY,
            int saveInterval
        )
        {
			// The saveInterval parameter is deprecated.
            saveInterval = 0;

			// The return value is only written to the trace.
			short ret = Module1.aqiInitStructDeconOpsStd(pDeconOpsStd);

			ImageProcessingDebugTracer.Trace("aqiInitStructDeconOpsStd");
			
			short iIterM = ret;
			ImageProcessingDebugTracer.Trace(iIterM.ToString());

            // The file name goes into the pointer slot at the start of the struct, and the
            // temporary directory into the slot 4 bytes in.
            GCStringToChar(filename, (sbyte**)pDeconOpsStd);

            GCStringToChar(tempDir, (sbyte**)((sbyte*)pDeconOpsStd + 4));
            // Every method other than eGolds maps to expectation max.
            if (EDeconvolutionMethod.eGolds == DeconvMethod)
            {
                pDeconOpsStd->eMethod = DECON_METHODS.DM_GOLDS_METHOD;
                ImageProcessingDebugTracer.Trace("DeconvolutionInitializer: DM_GOLDS_METHOD");
            }
            else
            {
                pDeconOpsStd->eMethod = DECON_METHODS.DM_EXPECTATION_MAX;
                ImageProcessingDebugTracer.Trace("DeconvolutionInitializer: DM_EXPECTATION_MAX");
            }
            // Iterations are narrowed to short, so values above 32767 wrap. Both iteration fields
            // receive the same value.
            pDeconOpsStd->sIterations = (short)iterations;
            pDeconOpsStd->iIterM = (short)iterations;
        }

        /// <summary>
        /// Initializes the deconvolution parameters for expectation max.
        /// </summary>
        /// <param name="inputPSF"></param>
        /// <param name="pDeconOpsExp">Struct for expectation max deconvolution.</param>
        /// <param name="pDeconOpsStd">Struct for standard deconvolution.</param>
        /// <param name="pDeconImgInfo">Struct for deconvolution.</param>
        /// <param name="ps">Set of parameters.</param>
        public unsafe void InitDeconOpsExp
        (
            [MarshalAs(UnmanagedType.U1)] bool inputPSF,
            aqiStructDeconOpsExp* pDeconOpsExp,
            aqiStructDeconOpsStd* pDeconOpsStd,
            aqiStructImgInfo* pDeconImgInfo,
            ImageProcessing.Deconvolution3DFilter.ParameterSet ps
        )
        {
			// The return value is only written to the trace.
			short ret = Module1.aqiInitStructDeconOpsExp(pDeconOpsExp);

			ImageProcessingDebugTracer.Trace("aqiInitStructDeconOpsExp");

			short iIterM = ret;
			ImageProcessingDebugTracer.Trace(iIterM.ToString());

            // Resets the iteration counter before a new run.
            pDeconOpsExp->sLastIter = 0;

            pDeconOpsExp->iSubvolumeZ = ps.SubvolumeZ;
            pDeconOpsExp->iSubvolumeXY = ps.SubvolumeXY;
            pDeconOpsExp->iRegSubvolsCalc = ps.SubvolumeCalc;

            // Guardbands and overlap are narrowed to short.
            pDeconOpsExp->sGuardbandXY = (short)ps.GuardbandXY;
            pDeconOpsExp->sGuardbandZ = (short)ps.GuardbandZ;
            pDeconOpsExp->sOverlap = (short)ps.SubvolumeOverlap;

            pDeconOpsExp->fReblurWeight = ps.SuppressNoiseFactor;

            // The numeric value of ImgGuessMeths is cast directly, so it must match a member of
            // EM_IMGGUESS_METHODS.
            pDeconOpsExp->eImgGuessMeth = (EM_IMGGUESS_METHODS)(ps.ImgGuessMeths);
			pDeconOpsExp->miiConfocalKernelEnabled = 
				ps.EnableClassicConfocalAlgorithm;
			pDeconOpsExp->mdaMaxMemUsageInPercent = ps.MaxMemoryUsage;

            //only when a psf is input
            if (inputPSF == true)
            {
                // ePSFGenMeth is set only for an input PSF. Otherwise it keeps the value from
                // aqiInitStructDeconOpsExp.
                pDeconOpsExp->ePSFGenMeth = PSF_GEN_METHODS.PGM_PSF_INPUT;
                ImageProcessingDebugTracer.Trace("DeconvolutionInitializer: PGM_PSF_INPUT");
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
