/*
 * Computes a per-pixel FRET ratio image from an input with three channels.
 * CreateOutputImageDescription and UpdateOutputData each first run a fresh PixelShiftFilter over
 * the input and work on its result, so the single output channel takes its size and layout from
 * the shifted image. UpdateOutputData walks the shifted image frame by frame through FrameFilter
 * and lets ProcessFrame compute, background-correct and rescale every pixel into the output
 * channel. ParameterSet.Method chooses the formula, and Min and Max map the ratio onto the full
 * integer range of the channel's resolution.
 */
namespace ImageProcessing
{
    using TaldeVel;
    using LCSImagingWrapper;
    using System.Drawing;
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

public class FRETFilter : ImageToImageFilter, System.IDisposable
{
    protected ParameterSet m_Parameters;
    protected FRETFilter m_pRegionFilter;

    public FRETFilter() : base()
    {
        m_Parameters = new ParameterSet();
        m_pRegionFilter = null;

        return;
    }

    private void ReleaseResources()
    {
    }

    public override void GenerateOutputData()
    {
        UpdateOutputData();

        return;
    }

    /// <summary>
    /// Aligns the channels with the PixelShiftFilter and writes the FRET ratio of every frame
    /// into the output.
    /// </summary>
    public override void UpdateOutputData()
    {
        PixelShiftFilter pixelShift;
        IImage shifted;
        FrameFilter inputFrames;
        FrameFilter outputFrames;
        IImage pInputFrame;
        IImage pOutputFrame;
        MemoryAccess pInputAccess;
        MemoryAccess pOutputAccess;
        uint resolution;
        long frameCount;
        long f;

        if (m_pInputImage == null)
        {
            return;
        }

        pixelShift = new PixelShiftFilter();
        pixelShift.InputImage = m_pInputImage;
        pixelShift.GenerateOutputData();
        shifted = pixelShift.OutputImage;
        // The resolution of channel 0 of the shifted image decides between 8-bit and 16-bit
        // handling for all three channels in ProcessFrame.
        resolution = shifted.GetImageDescription().GetChannelDescription(0).Resolution;

        // The output is reallocated only when it is missing or its description no longer equals
        // OutputImageDescription, so repeated runs with unchanged settings write into the same
        // image.
        if (m_pOutputImage == null || !m_pOutputImage.GetImageDescription().Equals(OutputImageDescription))
        {
            m_pOutputImage = CreateOutputImage(GetType().ToString());
        }

        inputFrames = new FrameFilter();
        inputFrames.InputImage = shifted;
        outputFrames = new FrameFilter();
        outputFrames.InputImage = m_pOutputImage;
        frameCount = inputFrames.GetFrameCount();

        for (f = 0; f < frameCount; f++)
        {
            // Cancellation is checked before each frame; a stop keeps the frames already written,
            // skips the rest, and still finalizes the progress.
            PerformAdditionalCancelTest();
            if (StopExecution)
            {
                break;
            }
            pInputFrame = inputFrames.GetFrame(f);
            pOutputFrame = outputFrames.GetFrame(f);
            pInputAccess = pInputFrame.GetMemory(false);
            // The output memory is requested with the write flag set to true, the input memory
            // with false.
            pOutputAccess = pOutputFrame.GetMemory(true);
            if (pInputAccess == null || pOutputAccess == null)
            {
                throw new System.Exception("Error accessing image memory.");
            }
            unsafe
            {
                // Only the destination is moved to the output's channel 0 offset; the source stays
                // at the frame start because ProcessFrame adds each input channel's own offset.
                byte* pDest = (byte*)pOutputAccess.GetMemoryPtr() + (long)pOutputFrame.GetImageDescription().GetChannelDescription(0).MemoryOffset.BytesInc;
                ProcessFrame((byte*)pInputAccess.GetMemoryPtr(), pDest, resolution, pInputFrame.GetImageDescription(), m_Parameters);
            }
            pInputAccess.Dispose();
            pOutputAccess.Dispose();
            // Progress is the fraction of frames done, for example 0.75 after the third of four
            // frames.
            ProgressInterface.SetProgress((double)(f + 1) / frameCount);
        }
        ProgressInterface.FinalizeProgress();
    }

    public override void UpdateOutputDataRegion(Rectangle region)
    {
        return;
    }

    public FRETFilter.ParameterSet Parameters
    {
        get
        {
            FRETFilter.ParameterSet r = (FRETFilter.ParameterSet)m_Parameters.Clone();

            return r;
        }
        set
        {
            m_Parameters = (FRETFilter.ParameterSet)value.Clone();

            // Unlike the getter, assigning parameters notifies listeners through
            // InvokeParametersChanged after the copy is stored.
            InvokeParametersChanged(this);
        }
    }

    protected override DMImageDescription CreateOutputImageDescription()
    {
        DMChannelDescription pChanDesc = null;

        DMImageDescription r = null;
        PixelShiftFilter pixelShift = null;

        IImage pixelShiftedImage = null;
        DMChannelDescription pixelShiftedImageDesc_Channel;
        DMImageDescription pixelShiftedImageDesc_Image = null;

        pChanDesc = null;
        pixelShiftedImageDesc_Channel = null;
        r = null;

        if (m_pInputImage != null)
        {
            //Instantiate the pixelshift filter and set the m_pInputImage to its inputImage
            pixelShift = new PixelShiftFilter();
            ((ImageToImageFilter)pixelShift).InputImage = m_pInputImage;

            //Do the pixelshift
            pixelShift.GenerateOutputData();
            
            //Get the smaller pixelShifted image and its imageDescription data
            pixelShiftedImage = pixelShift.OutputImage;
            pixelShiftedImageDesc_Image = pixelShiftedImage.GetImageDescription();

            // All channel descriptions are dropped from the copy so that the result holds exactly
            // one channel, built from channel 0 of the shifted image.
            r = pixelShiftedImage.GetImageDescription().Clone() as DMImageDescription;
            r.RemoveAllChannelDescriptions();
            
            //Channel description comes from pixelshiftedimage now
            pChanDesc = pixelShiftedImageDesc_Image.GetChannelDescription(0).Clone() as DMChannelDescription;

            // An existing output passes its LUT name on to the rebuilt description; only a first
            // build gets the default "P.Color 4".
            if (m_pOutputImage != null)
            {
                pixelShiftedImageDesc_Channel = m_pOutputImage.GetImageDescription().GetChannelDescription(0);
                pChanDesc.LUTName = pixelShiftedImageDesc_Channel.LUTName;
            }
            else
            {
                pChanDesc.LUTName = "P.Color 4";
            }

            // The channel's value range is the ratio range from Min to Max that ProcessFrame maps
            // onto the integer scale.
            pChanDesc.Min = m_Parameters.Min;
            pChanDesc.Max = m_Parameters.Max;
            r.AddChannelDescription(pChanDesc, true);
        }

        return r;
    }

    private unsafe bool ProcessFrame(byte* pSrc, byte* pDest, uint resolution, DMImageDescription pInputImageDesc, FRETFilter.ParameterSet @params)
    {
        uint j;

        byte* oldSrc;
        byte* oldDest;

        uint dummy1;
        double curValue;
        double acceptedValue;
        double donorValue;
        double thirdValue;

        ushort rmask;

        double b1;
        double m_aT;

        double power1;
        double power2;

        uint donorOffset;
        uint acceptedOffset;
        uint thirdOffset;

        DMDimensionDescription xDimDesc = null;
        DMDimensionDescription yDimDesc = null;

        bool valid;
        byte* newSrc;
        byte* newDest;

        int dv;
        bool is8bit;

        bool r = true;

        xDimDesc = pInputImageDesc.GetDimDescription(0);
        yDimDesc = pInputImageDesc.GetDimDescription(1);

        // Channels 0, 1 and 2 are read as the donor, accepted and third values, so the shifted
        // image must have at least three channels.
        donorOffset = (uint)pInputImageDesc.GetChannelDescription(0).MemoryOffset.BytesInc;
        acceptedOffset = (uint)pInputImageDesc.GetChannelDescription(1).MemoryOffset.BytesInc;
        thirdOffset = (uint)pInputImageDesc.GetChannelDescription(2).MemoryOffset.BytesInc;

        donorValue = 0;
        acceptedValue = 0;
        thirdValue = 0;
        curValue = 0;
        m_aT = 0;
        b1 = 0;
        power1 = 0;
        power2 = 0;

        // The method sets four coefficients in value = (accepted − donor·m_aT − third·b1) /
        // (third·power2 + donor·power1). eWouters gives (A − Beta·D − Gamma·T) / T; eJalink gives
        // (A − Beta·D − (Gamma − Alpha·Beta)·T) / ((1 − Beta·Delta)·T); eJapanese leaves the
        // numerator as A and the divisor as D, that is A / D. Any other method leaves every
        // coefficient at zero.
        FRETMethod e = @params.Method;
        if (e == FRETMethod.eWouters)
        {
            m_aT = @params.Beta;
            b1 = @params.Gamma;
            power2 = 1;
        }
        else if (e != FRETMethod.eJalink)
        {
            if (e == FRETMethod.eJapanese)
            {
                power1 = 1;
            }
        }
        else
        {
            m_aT = @params.Beta;
            b1 = @params.Gamma - (@params.Alpha * @params.Beta);
            power2 = 1 - (@params.Beta * @params.Delta);
        }

        // With both powers zero the divisor would be zero for every pixel, so in that case (any
        // other method, or eJalink with Beta·Delta equal to 1) the ratio stays at zero for every
        // pixel before rescaling.
        if (power2 == 0 && power1 == 0)
            valid = false;
        else
            valid = true;

        newSrc = pSrc;
        newDest = pDest;


        // dv is two to the power of the resolution, so rmask keeps the low resolution bits, for
        // example 4095 for 12-bit data.
        dv = 1 << (int)resolution;
        rmask = (ushort)(dv - 1);


        is8bit = true;
        if (resolution <= 8)
        {
            is8bit = true;
        }
        else if (resolution <= 16)
        {
            is8bit = false;
        }
        else
        {
            throw new System.Exception("FRETFilter: Image format not supported");
        }

        // Rows advance by the input y stride and pixels by the input x stride on both source and
        // destination, so the output channel must share the shifted image's strides.
        for (dummy1 = 0; dummy1 < yDimDesc.NumberOfElements; dummy1++)
        {
            oldSrc = newSrc;
            oldDest = newDest;

            for (j = 0; j < xDimDesc.NumberOfElements; j++)
            {
                curValue = 0;

                if (is8bit)
                {
                    // The background is subtracted per channel, and the ratio is computed only
                    // when all three corrected values are strictly positive; otherwise the pixel
                    // starts from zero.
                    donorValue = *(oldSrc + (int)donorOffset) - @params.ChannelBackgroundIntensities[0];
                    acceptedValue = *(oldSrc + (int)acceptedOffset) - @params.ChannelBackgroundIntensities[1];
                    thirdValue = *(oldSrc + (int)thirdOffset) - @params.ChannelBackgroundIntensities[2];

                    if (donorValue > 0 && acceptedValue > 0 && thirdValue > 0 && valid)
                    {
                        // Worked example for eWouters with Beta 0.5 and Gamma 0.2: donor 100,
                        // accepted 80 and third 50 give (80 − 50 − 10) / 50 = 0.4.
                        curValue = (acceptedValue - (donorValue * m_aT) - (thirdValue * b1)) / ((thirdValue * power2) + (donorValue * power1));
                    }

                    // Values below Min clamp to 0, and Max − Min spans the whole scale; with Min 0
                    // and Max 1 the ratio 0.4 above becomes 102 after scaling by 255.
                    curValue = curValue - m_Parameters.Min;
                    if (curValue < 0)
                    {
                        curValue = 0;
                    }

                    curValue = curValue / (m_Parameters.Max - m_Parameters.Min);
                    curValue = 255 * curValue;

                    // Values above Max clamp to 255, and adding 0.5 before truncation rounds to
                    // the nearest integer, so 102.0 stays 102 and 101.6 becomes 102.
                    if (curValue > 255)
                        curValue = 255;

                    *((sbyte*)oldDest) = (sbyte)(((uint)(curValue + 0.5) & 255));
                }
                else
                {
                    // For wider data each sample is read as 16 bits and masked to the resolution
                    // before the background is subtracted.
                    donorValue = (rmask & (*(ushort*)(oldSrc + (int)donorOffset))) - @params.ChannelBackgroundIntensities[0];
                    acceptedValue = (rmask & (*(ushort*)(oldSrc + (int)acceptedOffset))) - @params.ChannelBackgroundIntensities[1];
                    thirdValue = (rmask & (*(ushort*)(oldSrc + (int)thirdOffset))) - @params.ChannelBackgroundIntensities[2];

                    if (donorValue > 0 && acceptedValue > 0 && thirdValue > 0 && valid)
                    {
                        curValue = (acceptedValue - (donorValue * m_aT) - (thirdValue * b1)) / ((thirdValue * power2) + (donorValue * power1));
                    }

                    curValue = curValue - m_Parameters.Min;
                    if (curValue < 0)
                    {
                        curValue = 0;
                    }

                    curValue = curValue / (m_Parameters.Max - m_Parameters.Min);
                    // Here the top of the scale is rmask rather than 255, so the same ratio of 0.4
                    // on 12-bit data becomes 4095 × 0.4 = 1638.
                    curValue = rmask * curValue;

                    if (curValue > rmask)
                        curValue = rmask;

                    *((short*)oldDest) = (short)(((uint)(curValue + 0.5) & 65535));
                }

                oldSrc = oldSrc + (int)xDimDesc.MemoryIncrement.BytesInc;
                oldDest = oldDest + (int)xDimDesc.MemoryIncrement.BytesInc;
            }

            newSrc = newSrc + (int)yDimDesc.MemoryIncrement.BytesInc;
            newDest = newDest + (int)yDimDesc.MemoryIncrement.BytesInc;
        }

        return r;
    }

    public class ParameterSet : System.ICloneable
    {
        /// <summary>
        /// Holds one background intensity per channel, indexed 0 for donor, 1 for accepted and 2
        /// for third; all three default to zero.
        /// </summary>
        public double[] ChannelBackgroundIntensities;
        public double Alpha = 0;
        public double Beta = 0;
        public double Gamma = 0;
        public double Delta = 0;
        public FRETMethod Method = FRETMethod.eWouters;
        /// <summary>
        /// Min and Max bound the ratio range that is rescaled onto the output scale; the defaults
        /// map 0 through 1.
        /// </summary>
        public double Min = 0;
        public double Max = 1.0;

        public ParameterSet()
        {
            ChannelBackgroundIntensities = new double[3];
            ChannelBackgroundIntensities[0] = 0;
            ChannelBackgroundIntensities[1] = 0;
            ChannelBackgroundIntensities[2] = 0;

            return;
        }

        public virtual object Clone()
        {
            FRETFilter.ParameterSet r = null;

            r = new FRETFilter.ParameterSet();

            // Cloning a double array copies its values, so the copy's backgrounds can change
            // independently of this set.
            r.ChannelBackgroundIntensities = (double[])ChannelBackgroundIntensities.Clone();
            r.Alpha = Alpha;
            r.Beta = Beta;
            r.Gamma = Gamma;
            r.Delta = Delta;
            r.Method = Method;
            r.Min = Min;
            r.Max = Max;

            object tmpClone = r;

            return tmpClone;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
