/*
 * Builds a maximum-intensity projection that collapses dimension 2 of the input while keeping
 * every other dimension and all channels. CreateOutputImageDescription drops dimension 2 and
 * recomputes the strides and channel offsets of the result. UpdateOutputData then walks the input
 * frames and maps each one to the output frame of its stack. ProcessFrame compares each pixel of
 * an input frame with that output frame and keeps the larger value, channel by channel.
 */
namespace ImageProcessing
{
    using TaldeVel;
    using LCSImagingWrapper;
    using System.Drawing;
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

public class FastMaxProjectionFilter : ImageToImageFilter, System.IDisposable
{
    /// <summary>
    /// Backing delegate for frameEvent; the add and remove accessors lock the instance while
    /// combining or removing handlers.
    /// </summary>
    private framedlg m_frameEvent;
    private int m_subVolume;

    public FastMaxProjectionFilter()
    {
        return;
    }

    private void ReleaseResources()
    {
    }

    public virtual int CurrentSubVolume
    {
        set
        {
            m_subVolume = value;
        }
    }

    public event framedlg frameEvent
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            m_frameEvent += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            m_frameEvent -= value;
        }
    }

    protected void raise_frameEvent()
    {
        framedlg a;

        // Copying the delegate to a local first means a handler removed on another thread between
        // the null check and the call cannot turn this into a call on null.
        a = m_frameEvent;
        if (a != null)
        {
            a();
        }
    }

    public override void GenerateOutputData()
    {
        // GenerateOutputData always builds a fresh output, while UpdateOutputData reuses an
        // existing one.
        m_pOutputImage = CreateOutputImage(this.GetType().ToString());

        UpdateOutputData();
    }

    /// <summary>
    /// Runs through every frame of the input. The planes of dimension 2 of one stack fold into one
    /// output frame, which is cleared before its first plane. Raises frameEvent before each frame
    /// and stops early when StopExecution is set.
    /// </summary>
    public override void UpdateOutputData()
    {
        FrameFilter inputFrames;
        FrameFilter outputFrames;
        IImage pInputFrame;
        IImage pOutputFrame;
        long frameCount;
        long planeCount;
        long f;

        if (m_pInputImage == null)
        {
            return;
        }
        if (m_pOutputImage == null)
        {
            m_pOutputImage = CreateOutputImage(this.GetType().ToString());
        }

        // Clearing the flag here lets a new run start after an earlier cancel.
        StopExecution = false;

        inputFrames = new FrameFilter();
        inputFrames.InputImage = m_pInputImage;
        outputFrames = new FrameFilter();
        outputFrames.InputImage = m_pOutputImage;

        // Dimension 2 is the first dimension after the frame, so its planes are the neighbouring
        // frame indices of one stack.
        planeCount = 1;
        // With only two dimensions planeCount stays 1, so each output frame receives exactly one
        // input frame.
        if (m_pInputImage.GetImageDescription().NumberOfDimensions > 2)
        {
            planeCount = (long)m_pInputImage.GetImageDescription().GetDimDescription(2).NumberOfElements;
        }

        frameCount = inputFrames.GetFrameCount();
        for (f = 0; f < frameCount; f++)
        {
            raise_frameEvent();
            PerformAdditionalCancelTest();
            if (StopExecution)
            {
                break;
            }

            pInputFrame = inputFrames.GetFrame(f);
            // Integer division groups planes by stack: with 5 planes, input frames 0 to 4 fold
            // into output frame 0 and frames 5 to 9 into output frame 1, and the remainder test
            // clears an output frame only on the first plane of its stack.
            pOutputFrame = outputFrames.GetFrame(f / planeCount);
            if (f % planeCount == 0)
            {
                ClearFrame(pOutputFrame);
            }
            ProcessFrame(pInputFrame, pOutputFrame);

            ProgressInterface.SetProgress((double)(f + 1) / frameCount);
        }
        ProgressInterface.FinalizeProgress();
    }

    protected override DMImageDescription CreateOutputImageDescription()
    {
        int i;
        DMImageDescription r = null;
        DMImageDescription pInputImageDesc;
        DMDimensionDescription xDesc = null;
        DMDimensionDescription yDesc = null;
        ulong j = 1;
        DMChannelDescription pChanDesc = null;
        DMChannelDescription pInputChanDesc;
        ulong z;
        ulong bytesInc;
        DMDimensionDescription pDimDesc;
        bool isRGB;
        int bytesper = 0;

        xDesc = null;
        yDesc = null;
        pChanDesc = null;
        r = null;

        if (m_pInputImage != null)
        {
            pInputImageDesc = m_pInputImage.GetImageDescription();
            r = new DMImageDescription();

            for (i = 0; i < pInputImageDesc.NumberOfDimensions; i++)
            {
                // Skipping dimension 2 shifts the old dimension 3 down to index 2 of the result,
                // and so on for the later ones.
                if (i != 2)
                {
                    pDimDesc = pInputImageDesc.GetDimDescription(i).Clone() as DMDimensionDescription;

                    r.AddDimDescription(pDimDesc, true);
                }
            }

            xDesc = r.GetDimDescription(0);
            yDesc = r.GetDimDescription(1);
            j = 1;

            // The remaining higher dimensions are packed densely: each stride is the plane size
            // times the input channel count times the product of the dimensions before it. For 256
            // by 256 with an x stride of 2 and 2 channels, the first of them gets 256·256·2·2 =
            // 262144 bytes.
            for (i = 2; i < r.NumberOfDimensions; i++)
            {
                r.GetDimDescription(i).MemoryIncrement.BytesInc = j * yDesc.NumberOfElements * xDesc.NumberOfElements * xDesc.MemoryIncrement.BytesInc * (ulong)pInputImageDesc.NumberOfChannels;

                j = j * r.GetDimDescription(i).NumberOfElements;
            }
            
			isRGB = pInputImageDesc.IsRGBImage();

            for (i = 0; i < pInputImageDesc.NumberOfChannels; i++)
            {
                z = (ulong)i;
                bytesInc = 0;

                pInputChanDesc = pInputImageDesc.GetChannelDescription(i);

                pChanDesc = pInputChanDesc.Clone() as DMChannelDescription;
                // For RGB input the channels are packed three per plane: channel i goes to plane i
                // / 3 at a byte offset of (i mod 3) times the sample size. With 8-bit samples,
                // channels 0, 1 and 2 sit at offsets 0, 1 and 2 of plane 0, and channel 3 starts
                // plane 1.
                if (isRGB)
                {
                    //Get the Bytes Per Pixel of Channel Data
                    if (pChanDesc.Resolution == 8)
                    {
                        bytesper = 1;
                    }
                    else
                    {
                        bytesper = 2;
                    }

                    //Increment the MemoryOffset for Channel Data
					//and Remove RGB Channel data format encoding
                    bytesInc = (z % 3) * (ulong)bytesper;
                    z = z / 3;
                }
                //Set Channel MemoryOffset Attribute
                pChanDesc.MemoryOffset.BytesInc = yDesc.NumberOfElements * xDesc.NumberOfElements * xDesc.MemoryIncrement.BytesInc * z + bytesInc;

                r.AddChannelDescription(pChanDesc, true);
            }
        }

        return r;
    }

    private unsafe void ProcessFrame(IImage pInputFrame, IImage pOutputFrame)
    {
        byte* pInputValue;
        byte* pOutputValue;
        byte* pSrcData;
        byte* pDestData;

        uint i;
        uint j;

        DMDimensionDescription xInputDesc = null;
        DMDimensionDescription yInputDesc = null;

        IImage pInputChannel = null;
        DMChannelDescription pInputChanDesc = null;
        ChannelFilter channelFilter = new ChannelFilter();
        MemoryAccess pInputAccess = null;
        IImage pOutputChannel = null;
        MemoryAccess pOutputAccess = null;

        ushort lutMask;
        bool is8bit;
        uint resolution;

        int p;
        int c;
        
        // Each input channel is paired with the same channel of the output frame through one
        // ChannelFilter, which is pointed at the input and then at the output in turn.
        for (p = 0; p < pInputFrame.GetImageDescription().NumberOfChannels; p++)
        {
            channelFilter.InputImage = pInputFrame;
            pInputChannel = channelFilter.GetChannel(p);

            pInputAccess = pInputChannel.GetMemory(false);

            channelFilter.InputImage = pOutputFrame;
            pOutputChannel = channelFilter.GetChannel(p);
            pOutputAccess = pOutputChannel.GetMemory(true);


            if (pInputAccess == null || pOutputAccess == null)
            {
                throw new System.Exception("Error accessing image memory.");
            }

            //Find the xDesc and yDesc
            xInputDesc = pInputChannel.GetImageDescription().GetDimDescription(0);
            yInputDesc = pInputChannel.GetImageDescription().GetDimDescription(1);

            resolution = pInputChannel.GetImageDescription().GetChannelDescription(0).Resolution;

            // The mask keeps the low resolution bits, for example 0x0FFF for 12-bit data, so bits
            // above the resolution are ignored when comparing and dropped when storing.
            lutMask = (ushort)((1 << (int)resolution) - 1);

            // Only 8, 12 and 16 bit image types are supported
            is8bit = true;

            // Samples of up to 8 bits are read as single bytes and samples of up to 16 bits as
            // 16-bit words; anything wider throws.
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
                throw new System.Exception("Deconvolution3DFilter: Image format not supported");
            }

            for (c = 0; c < pInputChannel.GetImageDescription().NumberOfChannels; c++)
            {
                //Go to proper channel
                pInputChanDesc = pInputChannel.GetImageDescription().GetChannelDescription(c);

                // Both pointers use the input channel's offset and both advance by the input
                // strides, so the output channel's layout must match the input's.
                pSrcData = (byte*)pInputAccess.GetMemoryPtr() + (int)pInputChanDesc.MemoryOffset.BytesInc;
                pDestData = (byte*)pOutputAccess.GetMemoryPtr() + (int)pInputChanDesc.MemoryOffset.BytesInc;

                for (i = 0; i < yInputDesc.NumberOfElements; i++)
                {
                    pInputValue = pSrcData;
                    pOutputValue = pDestData;

                    for (j = 0; j < xInputDesc.NumberOfElements; j++)
                    {
                        if (is8bit)
                        {
                            // Keeping the larger of the current output and the incoming sample
                            // over all planes of a stack leaves the per-pixel maximum; planes
                            // holding 7, 12 and 9 leave 12.
                            if (*pInputValue > *pOutputValue)
                                *pOutputValue = *pInputValue;
                        }
                        else
                        {
                            if ((lutMask & *(ushort*)(pInputValue)) > (lutMask & *(ushort*)(pOutputValue)))
                                *(short*)pOutputValue = (short)(lutMask & *(ushort*)(pInputValue));
                        }

                        pInputValue = pInputValue + (int)xInputDesc.MemoryIncrement.BytesInc;
                        pOutputValue = pOutputValue + (int)xInputDesc.MemoryIncrement.BytesInc;
                    }

                    pSrcData = pSrcData + (int)yInputDesc.MemoryIncrement.BytesInc;
                    pDestData = pDestData + (int)yInputDesc.MemoryIncrement.BytesInc;
                }
            }

            {
                // Both memory accesses are released before the next channel is processed.
                System.IDisposable inputDisposable = pInputAccess;
                if (inputDisposable != null)
                {
                    inputDisposable.Dispose();
                }
            }

            {
                System.IDisposable outputDisposable = pOutputAccess;
                if (outputDisposable != null)
                {
                    outputDisposable.Dispose();
                }
            }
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

    /// <summary>
    /// Handler signature for frameEvent; it takes no arguments.
    /// </summary>
    public delegate void framedlg();
}
}
