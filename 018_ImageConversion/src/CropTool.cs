using System;
using System.Collections.Generic;
using System.Text;
using SoftwarePatterns;

using ImageProcessing;
using TaldeVel;
using CommonDataStructures;
using CommonDataStructures.LUTs;
using CommonDataStructures.ROIs;
using CommonDataStructures.Attachments;

using System.Collections;
using System.Windows.Forms;

using System.Drawing;
using VelmeTro.GUI;
using VelmeTro.Win32;
using ResLibrary;

using System.Xml;

namespace ImageConversion
{
    /// <summary>
    /// The CropTool processes an input image according to dimensional boundaries specified in the ParameterSet
    /// </summary>
    public class CropTool : ImageProcessing.ImageToImageFilter
    {
        #region Members

        /// <summary>
        /// ParamSet is the complete description of parameters used in the CropTool
        /// </summary>
        public ParameterSet ParamSet;

        /// <summary>
        /// Progress Object
        /// </summary>
        private ITSubjectEntry<double> m_Progress;

        /// <summary>
        /// Layouts of the source image and of the cropped result. The output starts as a clone of
        /// the input and is then rebuilt in GetOutputImage.
        /// </summary>
        private DMImageDescription m_InputDescription;
        private DMImageDescription m_OutputDescription;

        private double m_OldCentreX;
        private double m_OldCentreY;
        private double m_NewCentreX;
        private double m_NewCentreY;

        private double m_OldOriginX;
        private double m_OldOriginY;
        private double m_NewOriginX;
        private double m_NewOriginY;

        private double m_OldLengthX;
        private double m_OldLengthY;
        private double m_NewLengthX;
        private double m_NewLengthY;

        /// <summary>
        /// Per-dimension crop settings, zero-based, copied from ParamSet by SetUpDimensions. End is
        /// inclusive.
        /// </summary>
        private ulong[] m_Start;
        private ulong[] m_End;
        private bool[] m_UseEvery;
        private ulong[] m_Every;

        #endregion

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="progressEntry">The Entry that is set when progress is made</param>
        public CropTool(ITSubjectEntry<double> progressEntry)
        {
            ParamSet = new ParameterSet();
            m_Progress = progressEntry;
        }

        #endregion

        #region Initialization and Clean-up

        /// <summary>
        /// Clone an object and create a new single ROI if possible
        /// </summary>
        /// <param name="value">A single ROI or DMObject from the XML definition</param>
        /// <returns>A new single ROI or null</returns>
        private SingleROI Clone(object value)
        {
            SingleROI clonedROI = null;

            // Clone the annotation
            if (value is AnnotationShapeROI)
            {
                AnnotationShapeROI srcROI = value as AnnotationShapeROI;
                clonedROI = srcROI.Clone() as AnnotationShapeROI;
            }
            else
                if (value is AnnotationROI)
                {
                    AnnotationROI srcROI = value as AnnotationROI;
                    clonedROI = srcROI.Clone() as AnnotationROI;
                }
                else
                    if (value is SingleROI)
                    {
                        SingleROI srcROI = value as SingleROI;
                        clonedROI = srcROI.Clone() as SingleROI;
                    }

            return clonedROI;
        }

        /// <summary>
        /// Convert the annotations.
        /// </summary>
        private void ConvertAnnotations(DMImage image)
        {
            AnnotationsAttachment oldAttachment = new AnnotationsAttachment();

            AnnotationsAttachment newAttachment = new AnnotationsAttachment();
            ArrayList newROIs = new ArrayList();
            newAttachment.AnnotationArray = newROIs;

            image.GetAttachment(oldAttachment);

            // X shift is the centre shift plus the origin shift. Example: old origin 0, length 100
            // (centre 50); new origin 20, length 40 (centre 40). That gives -10 + 20 = 10, so each
            // annotation moves 10 units left.
            double xOffset = m_NewCentreX - m_OldCentreX + m_NewOriginX - m_OldOriginX;
            // For Y the origin difference enters with the opposite sign to X, while the centre
            // term keeps the same sign.
            double yOffset = m_NewCentreY - m_OldCentreY - m_NewOriginY + m_OldOriginY;

            try
            {
                if (oldAttachment.AnnotationArray != null)
                {
                    foreach (Object obj in oldAttachment.AnnotationArray)
                    {
                        // Relies on Clone returning a ROI for every entry; a null result fails
                        // when its Transformation is read.
                        SingleROI newROI = Clone(obj);

                        // A fresh transformation is built so the clone does not share a
                        // transformation object with the source annotation.
                        ROITransformation newTransformation = new ROITransformation();
                        PointF newPoint = new PointF(0.0f, 0.0f);
                        newPoint.X = newROI.Transformation.Translation.X - (float)xOffset;
                        newPoint.Y = newROI.Transformation.Translation.Y - (float)yOffset;

                        newTransformation.Rotation = newROI.Transformation.Rotation;
                        newTransformation.Translation = newPoint;
                        newTransformation.Scaling.XScale = newROI.Transformation.Scaling.XScale;
                        newTransformation.Scaling.YScale = newROI.Transformation.Scaling.YScale;

                        newROI.Transformation = newTransformation;
                        newROIs.Add(newROI);
                        // Cloned annotations lose their names in the cropped image.
                        newROI.Name = "";
                    }
                }
            }
            catch (System.Exception x)
            {
                string message = x.Message;
                throw x;
            }

            {
                try
                {
                    // The old annotations were copied in from the input by CopyAttachmentsTo. They
                    // are removed first so only the shifted set stays on the image.
                    image.RemoveAttachment("Annotations", "LAS AF");
                    image.SetAttachment(newAttachment, true);
                }
                catch (System.Exception ex)
                {
                    // Inform the user that the annotations attachment has failed
                    string message = ex.Message;
                    // Uses the localized text when the resource exists and falls back to the
                    // built-in English text otherwise.
                    message = ResObj.Instance.GetString("ID_CropTool_AnnFailed");
                    if (message != null && message.Length > 0)
                    {
                        LMSMessageBox.Show(message);
                    }
                    else
                    {
                        LMSMessageBox.Show("Failed to copy annotations to cropped image");
                    }
                }
            }
        }

        #endregion

        #region MethodsHidden

        /// <summary>
        /// Report the progress of the filter. If another object has been selected for updates
        /// this will also be updated.
        /// </summary>
        /// <param name="dProgress">A double in the range 0.0 - 1.0.</param>
        private void Progress(double dProgress)
        {
            if (ProgressInterface != null)
            {
                ProgressInterface.SetProgress(dProgress);
            }

            if (m_Progress != null)
            {
                m_Progress.Set(dProgress);
                SubjectManager.Update();

                WindowsAPI.DoPaintEvents();
            }
        }

        /// <summary>
        /// Get the best order in which to increment the dimensions
        /// </summary>
        /// <param name="inputDesc">The input image description</param>
        uint GetDimOrder(DMImageDescription inputDesc)
        {
            ulong bytesInc = 0;
            uint highestDim = 0;
            uint dimOrder = 2;
            bool hasRGB = inputDesc.IsRGBImage();
            // X or Y as dimension 0 makes the data start at dimension 1. Y or Z as dimension 1
            // moves the search start to 2.
            DMDimensionDescription desc = m_InputDescription.GetDimDescription(0);
            if (desc.DimID == EDimIdentifier.DimensionX || desc.DimID == EDimIdentifier.DimensionY)
            {
                bytesInc = desc.NumberOfElements * desc.MemoryIncrement.BytesInc;
                highestDim = 1;
            }
            desc = m_InputDescription.GetDimDescription(1);
            if (desc.DimID == EDimIdentifier.DimensionX || desc.DimID == EDimIdentifier.DimensionY || desc.DimID == EDimIdentifier.DimensionZ)
            {
                bytesInc = desc.NumberOfElements * desc.MemoryIncrement.BytesInc;
                highestDim++;
            }

            ulong channelCount = (ulong)m_InputDescription.NumberOfChannels;
            // For RGB images, each group of three colour components counts as one channel in the
            // stride test.
            if (hasRGB)
            {
                channelCount /= 3;
            }

            for (uint i = highestDim; i < (uint)m_InputDescription.NumberOfDimensions; i++)
            {
                desc = m_InputDescription.GetDimDescription((int)i);
                // Example: 512 Y rows at a 1024-byte stride give a 524288-byte block. With 2
                // channels, a Z stride of 1048576 marks Z as the channel-interleave dimension.
                if (desc.MemoryIncrement.BytesInc == bytesInc * channelCount)
                {
                    dimOrder = i;
                    break;
                }
                bytesInc = desc.NumberOfElements * desc.MemoryIncrement.BytesInc;
            }
            return dimOrder;
        }

        /// <summary>
        /// Set Up Dimensions
        /// </summary>
        void SetUpDimensions()
        {
            int dims = m_InputDescription.NumberOfDimensions;
            m_Start = new ulong[dims];
            m_End = new ulong[dims];
            m_UseEvery = new bool[dims];
            m_Every = new ulong[dims];

            for (int d = 0; d < dims; d++)
            {
                m_Start[d] = ParamSet.StartDim[d] - 1;
                m_End[d] = ParamSet.StopDim[d] - 1;
                m_UseEvery[d] = ParamSet.UseEveryDim[d];
                m_Every[d] = ParamSet.EveryDim[d];
            }
        }

        /// <summary>
        /// Create the Cropped Image
        /// </summary>
        /// <param name="imOut">The image that is to contain the results of the Process.</param>
        void CreateOutputImage(DMImage imOut)
        {
            // Always need to reset variable before processing
            base.StopExecution = false;

            // if the execution crashes before IB can show the progressbar error, we've got no chance to 
            // reset the execution status. so do it with a try catch.
            VerifyImage();
            try
            {
                // Create output image
                long frames = 1;

                IImage iSrcFrame = null;
                IImage iDstFrame = null;

                FrameFilter iInputFrameSeq = null;
                FrameFilter iOutputFrameSeq = null;
                double dProgress = 0;
                double dInc = 0;

                // Get the sample depth
                uint resolution = m_InputDescription.GetChannelDescription(0).Resolution;

                // Get the frames of the image and the progress increment value
                if (m_InputDescription.NumberOfDimensions > 2)
                {
                    iInputFrameSeq = new FrameFilter();
                    iInputFrameSeq.InputImage = InputImage;
                    frames = (long)iInputFrameSeq.GetFrameCount();
                    dProgress = 0;
                    dInc = 1.0 / frames;
                    Progress(dProgress);
                }
                else
                {
                    iSrcFrame = InputImage;
                }

                if (m_OutputDescription.NumberOfDimensions > 2)
                {
                    iOutputFrameSeq = new FrameFilter();
                    iOutputFrameSeq.InputImage = imOut;
                    // Called for its effect on the frame sequence before GetFrame is used; the
                    // count is not needed.
                    iOutputFrameSeq.GetFrameCount();
                }
                else
                {
                    iDstFrame = imOut;
                }

                long dstframe = 0;
                ulong nChannelInc = 1;

                // A second channel offset larger than the row stride means channels are stored as
                // whole planes. Time stamps are then listed once per channel per frame, not once
                // per frame.
                if (m_InputDescription.NumberOfChannels > 1)
                {
                    if (m_InputDescription.GetChannelDescription(1).MemoryOffset.BytesInc > m_InputDescription.GetDimDescription(1).MemoryIncrement.BytesInc)
                    {
                        nChannelInc = (ulong)m_InputDescription.NumberOfChannels;
                    }
                }

                ArrayList timeStampList = (InputImage as DMImage).GetTimeStampList();
                ArrayList newTimeStampList = new ArrayList();

                // A count mismatch is only traced. Stamps are still copied where their index falls
                // inside the list.
                bool tsListIsPerChannel = (frames * (long)nChannelInc == timeStampList.Count);
                if (!tsListIsPerChannel)
                {
                    DebugSystem.Trace("Process->Crop: TimeStamps do not match image.");
                }

                // Process each frame
                for (long srcframe = 0; srcframe < frames && !base.StopExecution; srcframe++)
                {
                    // Frames are walked in source order. Output frames are filled in sequence only
                    // for frames inside the crop, so dstframe is always at most srcframe.
                    bool isFrameRequired = IsFrameRequiredInOutput(srcframe);

                    // Process exist frame
                    if (isFrameRequired)
                    {
                        // Get the input frame
                        if (iInputFrameSeq != null)
                        {
                            iSrcFrame = iInputFrameSeq.GetFrame(srcframe);
                            for (int channel = 0; channel < (int)nChannelInc; channel++)
                            {
                                // With one stamp per frame (nChannelInc 1), the single stamp is
                                // kept regardless of channel selection.
                                if (ParamSet.UseChannel[channel] || nChannelInc == 1)
                                {
                                    // Index into the stamp list is frame times stamps per frame plus
                                    // channel. Example: 3 stamps per frame, frame 4, channel 1 gives 13.
                                    int timeIndex = ((int)nChannelInc * (int)srcframe) + channel;
                                    if (timeIndex < timeStampList.Count)
                                    {
                                        newTimeStampList.Add(timeStampList[timeIndex]);
                                    }
                                }
                            }
                        }

                        // Get the output frame
                        if (iOutputFrameSeq != null)
                        {
                            iDstFrame = iOutputFrameSeq.GetFrame(dstframe);
                        }

                        // Perform the crop to the current frame
                        ProcessFrame(iSrcFrame, iDstFrame, resolution);

                        // Increment the destination frame pointer
                        dstframe++;
                    }

                    // Increment Progress
                    dProgress += dInc;
                    Progress(dProgress);
                }// End processing each frame

                // A stop request discards the partly written output image instead of returning a
                // partial crop.
                if (base.StopExecution)
                {
                    imOut.Delete();
                    imOut = null;
                }
                else
                {
                    imOut.SetTimeStampList(newTimeStampList);
                }

                // Force progress to 100%
                Progress(1.0);
            }
            catch (System.Exception ex)
            {
                string message = ex.Message;
                DebugSystem.Trace(message);
                // A failed copy discards the partly written output image and hands the failure on.
                imOut.Delete();
                throw;
            }
        }

        /// <summary>
        /// Determines whether a 2D frame should be included in the output.  Necessitated
        /// by use of the C# FrameFilter.
        /// </summary>
        /// <param name="nFrame">The index of the frame in the input volume.</param>
        /// <returns>True if the frame is included in the output, false if not.</returns>
        bool IsFrameRequiredInOutput(long nFrame)
        {
            bool bIsFrameRequired = true;

            long iDimFrame, iFrameCounter = nFrame;

            for (uint nDim = 2; nDim < m_InputDescription.NumberOfDimensions; nDim++)
            {
                DMDimensionDescription desc = m_InputDescription.GetDimDescription((int)nDim);
                long n = (long)desc.NumberOfElements;

                iDimFrame = iFrameCounter % n;

                // Quit as soon as the frame fails to meet the conditions
                if ((iDimFrame < (long)m_Start[nDim]) || (iDimFrame > (long)m_End[nDim]))
                {
                    bIsFrameRequired = false;
                    break;
                }
                // Stepping is measured from the crop start. With Every 2, every second index from
                // the start passes.
                if ((m_UseEvery[nDim]) && (((iDimFrame - (long)m_Start[nDim]) % (long)m_Every[nDim] != 0)))
                {
                    bIsFrameRequired = false;
                    break;
                }

                // Remove the iDimFrame value for this dimension to give the next iFrameCounter
                iFrameCounter /= n;
            }

            return bIsFrameRequired;
        }
        #endregion

        #region MethodsVirtual

        /// <summary>
        /// Specific implementations of the Process Function
        /// </summary>
        /// <param name="pInputFrame">The Current Frame of the Input Image</param>
        /// <param name="pOutputFrame">The Current Frame of the Output Image</param>
        /// <param name="resolution">The resolution of the source image</param>
        unsafe bool ProcessFrame(IImage pInputFrame, IImage pOutputFrame, uint resolution)
        {
            bool bSuccess = true;

            DMDimensionDescription xDimPos = m_InputDescription.GetDimDescription(0);
            DMDimensionDescription yDimPos = m_InputDescription.GetDimDescription(1);

            DMDimensionDescription xDimOutPos = m_OutputDescription.GetDimDescription(0);
            DMDimensionDescription yDimOutPos = m_OutputDescription.GetDimDescription(1);

            ulong dstInc = 0;
            ulong srcInc = 0;


            unchecked
            {

                uint x;
                uint y;
                uint ye = 0;
                int channel = 0;

                // The X range and step are applied inside each row. The Y range and step decide
                // which rows are copied.
                uint xs = (uint)m_Start[0];
                uint xe = (uint)m_End[0];

                uint ys = (uint)m_Start[1];
                uint ye1 = (uint)m_End[1];

                uint xBoost = 1;
                if (m_UseEvery[0])
                {
                    xBoost = (uint)m_Every[0];
                }

                uint yBoost = 1;
                if (m_UseEvery[1])
                {
                    yBoost = (uint)m_Every[1];
                }

                MemoryAccess src = null;
                MemoryAccess dst = null;

                try
                {
                    // Example: resolution 12 gives a mask of 4095, so stray bits above the sample
                    // depth are cleared in 16-bit copies.
                    int bitMask = 1 << (int)resolution;
                    ushort maxValue = (ushort)(bitMask - 1);

                    bool is8bit;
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
                        throw new System.Exception("AdjustColorFilter: Image format not supported");
                    }

                    // A channel selection that does not match the input channel count stops the
                    // copy without writing anything.
                    if (ParamSet.UseChannel.Length != m_InputDescription.NumberOfChannels)
                    {
                        return false;
                    }

                    // Source memory is mapped in blocks of at most about 50 MB so large frames are
                    // not mapped in one piece.
                    ulong max_bytes = 50 * 1024 * 1024; // limit to 50Mb input at once
                    channel = 0;

                    ChannelFilter cF = new ChannelFilter();

                    for (int inChannel = 0; inChannel < pInputFrame.GetImageDescription().NumberOfChannels; inChannel++)
                    {
                        if (ParamSet.UseChannel[inChannel])
                        {
                            // dyp holds the source rows still to process, starting at the crop's
                            // first row. dxp is the byte offset of that row.
                            ulong dyp = ye1 - ys + 1;
                            ulong dxp = ys * yDimPos.MemoryIncrement.BytesInc;
                            ulong dxp_dst = 0;

                            // Bytes per sample, rounded up. Example: 12 bits gives 2.
                            ulong numBytes = resolution / 8;
                            if (((resolution % 8) > 0)) numBytes++;

                            while (dyp > 0)
                            { //--- process the image in blocks (split process in rows that are endered at once) ---
                                // Bytes needed to cover all remaining rows: offset of the last
                                // row, plus the last pixel of that row, plus one sample.
                                ulong rows_left = (dyp - 1) * yDimPos.MemoryIncrement.BytesInc + (xDimPos.NumberOfElements - 1) * xDimPos.MemoryIncrement.BytesInc + numBytes;
                                ulong nRowsBuffer = dyp;
                                if (rows_left > max_bytes)
                                {
                                    // Example: with a 4096-byte row stride, one block holds 12800
                                    // rows. At least one row is always taken.
                                    nRowsBuffer = max_bytes / yDimPos.MemoryIncrement.BytesInc;
                                    if (nRowsBuffer == 0) nRowsBuffer = 1;
                                }

                                // Output rows produced from the block, rounded up. Example: 10
                                // rows with a Y step of 3 give 4.
                                ulong dstRows = nRowsBuffer / yBoost;
                                if ((nRowsBuffer % yBoost) > 0) dstRows++;


                                // Source and destination sizes use the same last-row + last-pixel
                                // + one-sample rule as above.
                                ulong srcBufferSize = (nRowsBuffer - 1) * yDimPos.MemoryIncrement.BytesInc + (xDimPos.NumberOfElements - 1) * xDimPos.MemoryIncrement.BytesInc + numBytes;
                                ulong dstBufferSize = (dstRows - 1) * yDimOutPos.MemoryIncrement.BytesInc + (xDimOutPos.NumberOfElements - 1) * xDimOutPos.MemoryIncrement.BytesInc + numBytes;


                                // --- call to the image memory access functions ---
                                cF.InputImage = pInputFrame;
                                IImage channelSrc = cF.GetChannel(inChannel);
                                // Each channel is mapped separately through the ChannelFilter,
                                // starting at the current row offset. The destination is mapped
                                // writable.
                                src = channelSrc.GetMemory(dxp, srcBufferSize, false);
                                if (src == null)
                                {
                                    throw new System.Exception("Error accessing image memory.");
                                }
                                byte* pSrcChar = (byte*)src.GetMemoryPtr();


                                cF.InputImage = pOutputFrame;
                                IImage channelDst = cF.GetChannel(channel);

                                dst = channelDst.GetMemory(dxp_dst, dstBufferSize, true);
                                if (dst == null)
                                {
                                    throw new System.Exception("Error accessing image memory.");
                                }

                                byte* pDstChar = (byte*)dst.GetMemoryPtr();


                                // --- process the pixels of the current buffer ---
                                dstInc = 0;
                                srcInc = 0;
                                ulong yBInc = 0;
                                ye = 0;
                                while (ye < nRowsBuffer)
                                {
                                    x = 0;
                                    // The loop variable y walks source columns here. x counts
                                    // output columns, so output pixels are packed with no gaps.
                                    for (y = xs; y <= xe; y += xBoost)
                                    {
                                        ushort value = 0;

                                        if (is8bit)
                                        {
                                            value = *(pSrcChar + srcInc + (y * xDimPos.MemoryIncrement.BytesInc));
                                            *(pDstChar + dstInc + (x * xDimOutPos.MemoryIncrement.BytesInc)) = (byte)value;
                                        }
                                        else
                                        {
                                            value = *((ushort*)(pSrcChar + srcInc + (y * xDimPos.MemoryIncrement.BytesInc)));
                                            value &= maxValue;
                                            *((ushort*)(pDstChar + dstInc + (x * xDimOutPos.MemoryIncrement.BytesInc))) = value;
                                        }

                                        x++;
                                    }
                                    dstInc += yDimOutPos.MemoryIncrement.BytesInc;
                                    // Moving the source by whole Y steps skips the rows left out
                                    // by the step.
                                    srcInc += (yDimPos.MemoryIncrement.BytesInc * yBoost);
                                    yBInc += yBoost;
                                    ye += yBoost;
                                }

                                // Memory views are released before the next block so only one
                                // block is mapped at a time.
                                dst.Dispose();
                                src.Dispose();

                                dxp += srcInc;
                                dxp_dst += dstInc;

                                // yBInc can pass dyp when the step does not divide the row count
                                // evenly; the counter is floored at zero instead of wrapping.
                                if (dyp >= yBInc) dyp -= yBInc; else dyp = 0;
                            }

                            // Advances only for kept channels, so the output channel index follows
                            // the packed order.
                            channel++;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    string msg = ex.Message;
                    throw;
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Returns false when an X or Y start index lies beyond the image. An X or Y end index that
        /// is too large is clamped to the last element. Other dimensions are not checked here.
        /// </summary>
        bool VerifyImage()
        {
            bool bRet = true;

            for (int nDim = 0; nDim < 2; nDim++)
            {
                DMDimensionDescription desc = m_InputDescription.GetDimDescription(nDim);
                if (m_Start[nDim] > desc.NumberOfElements - 1)
                {
                    bRet = false;
                }
                if (m_End[nDim] > desc.NumberOfElements - 1)
                {
                    m_End[nDim] = desc.NumberOfElements - 1;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Get a new Image object to contain the result of the Process
        /// </summary>
        /// <returns>An IImage representing the processed InputImage</returns>
        DMImage GetOutputImage()
        {
            // Variables
            DMImage pOutputImage = null;
            ulong memadrInc = 1;

            m_InputDescription = InputImage.GetImageDescription();
            m_OutputDescription = (DMImageDescription)m_InputDescription.Clone();
            // Crop arrays must be filled before VerifyImage reads them.
            SetUpDimensions();

            #region Verification
            if (VerifyImage())
            {
                try
                {
                    #region Input Verification

                    // Check RGB image types for correct splitting
                    bool rgbinterleaved = false;
                    ulong rgbchanneloffset = 0;
                    if (m_InputDescription.IsRGBImage() && ParamSet.SplitRGB == false)
                    {
                        rgbinterleaved = true;
                        ulong nPrevOffset = 0;
                        // An interleaved RGB image needs a channel count that is a multiple of
                        // three. The byte gaps between R, G and B inside each triplet must be at
                        // most 2.
                        rgbinterleaved = (m_InputDescription.NumberOfChannels % 3 == 0);

                        for (int channel = 0; channel < m_InputDescription.NumberOfChannels; channel++)
                        {
                            DMChannelDescription desc = m_InputDescription.GetChannelDescription(channel);

                            if (channel % 3 > 0)
                            {
                                // The gap between the first two components is kept as the R-to-G
                                // and G-to-B offset used when writing the output channel layout.
                                if (rgbchanneloffset == 0) rgbchanneloffset = desc.MemoryOffset.BytesInc - nPrevOffset;
                                if (desc.MemoryOffset.BytesInc - nPrevOffset > 2) rgbinterleaved = false;
                            }
                            nPrevOffset = desc.MemoryOffset.BytesInc;
                        }

                        if (!rgbinterleaved)
                        {
                            LMSMessageBox.Show("Invalid RGB Image", "Crop", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return null;
                        }
                    }

                    #endregion

                    #region Create Output Image Description

                    m_OutputDescription.RemoveAllChannelDescriptions();
                    m_OutputDescription.RemoveAllDimDescriptions();


                    uint nNumDstChannels = 0;
                    ulong channeloffset = 0;
                    ulong xdimoffset = 0;
                    for (int i = 0; i < m_InputDescription.NumberOfChannels; i++)
                    {
                        // In an RGB triplet, the selection of the first component applies to all
                        // three, so colours are never split.
                        if (rgbinterleaved) ParamSet.UseChannel[i] = ParamSet.UseChannel[i / 3 * 3];

                        if (ParamSet.UseChannel[i])
                        {
                            nNumDstChannels++;
                        }
                    }

                    // Triplets are counted as one destination channel when strides are computed.
                    if (rgbinterleaved) nNumDstChannels /= 3;

                    uint currentHighestDim = 2;
                    // Only with several destination channels and frames does the position of the
                    // channel interleave matter. Otherwise channels follow the whole image block.
                    if (nNumDstChannels > 1 && m_InputDescription.NumberOfDimensions > 2)
                        currentHighestDim = GetDimOrder(m_InputDescription);

                    int numDstChannels = m_OutputDescription.NumberOfChannels;
                    bool bChannelsDimChange = false;

                    for (int dim = 0; dim < m_InputDescription.NumberOfDimensions; dim++)
                    {
                        DMDimensionDescription dimDesc = m_InputDescription.GetDimDescription(dim);
                        if (dim == 0)
                        {
                            memadrInc = dimDesc.MemoryIncrement.BytesInc;
                            // For non-interleaved RGB the X stride covers all three components, so
                            // it is divided to get one component's stride.
                            if (m_InputDescription.IsRGBImage() && !rgbinterleaved) memadrInc /= 3;

                            m_OldOriginX = dimDesc.Origin;
                            m_OldCentreX = dimDesc.Origin + (dimDesc.Length / 2.0);
                            m_OldLengthX = dimDesc.Length;
                        }
                        if (dim == 1)
                        {
                            m_OldOriginY = dimDesc.Origin;
                            m_OldCentreY = dimDesc.Origin + (dimDesc.Length / 2.0);
                            m_OldLengthY = dimDesc.Length;
                        }
                        // Element count of the inclusive range, rounded up by the step. Example:
                        // indices 2 to 11 with step 3 keep 2, 5, 8 and 11, which is 4 elements.
                        ulong numElements = m_End[dim] - m_Start[dim] + 1;
                        if (m_UseEvery[dim])
                        {
                            ulong remainder = numElements % m_Every[dim];
                            numElements = numElements / m_Every[dim];
                            if (remainder > 0)
                            {
                                numElements++;
                            }
                        }

                        // Dimensions collapsed to one element are dropped, except X and Y, which
                        // are always kept.
                        if (numElements > 1 || dim < 2)
                        {
                            DMDimensionDescription desc2 = (DMDimensionDescription)dimDesc.Clone();

                            desc2.NumberOfElements = numElements;
                            double oldInc = 0;
                            double newInc = 0;
                            if (dimDesc.NumberOfElements > 1)
                            {
                                // Spacing between elements. Example: length 10 over 11 elements
                                // gives spacing 1, and step 2 makes it 2.
                                oldInc = dimDesc.Length / (dimDesc.NumberOfElements - 1);
                                newInc = m_UseEvery[dim] ? oldInc * (m_Every[dim]) : oldInc;
                            }
                            desc2.Length = newInc * (desc2.NumberOfElements - 1);
                            // A single remaining element keeps one spacing as its length instead
                            // of zero.
                            if (desc2.NumberOfElements == 1)
                            {
                                desc2.Length = newInc;
                            }

                            // The new origin is the physical position of the first kept element.
                            desc2.Origin = dimDesc.GetPhysicalValueOfElement(m_Start[dim]);
                            if (dim == 0)
                            {
                                m_NewCentreX = desc2.Origin + (desc2.Length / 2.0);
                                m_NewOriginX = desc2.Origin;
                                m_NewLengthX = desc2.Length;
                            }
                            if (dim == 1)
                            {
                                m_NewCentreY = desc2.Origin + (desc2.Length / 2.0);
                                m_NewOriginY = desc2.Origin;
                                m_NewLengthY = desc2.Length;
                            }

                            // Output strides are packed tightly. memadrInc is the running product
                            // of the kept element counts. Channels are inserted at
                            // currentHighestDim, whose stride and later strides are multiplied by
                            // the destination channel count.
                            if (dim != currentHighestDim)
                            {
                                desc2.MemoryIncrement.BytesInc = memadrInc;
                                if (dim < currentHighestDim)
                                {
                                    // The channel offset is the size of the block below the
                                    // interleave point.
                                    channeloffset = memadrInc * numElements;
                                }
                            }
                            else
                            {
                                desc2.MemoryIncrement.BytesInc = (uint)(memadrInc * nNumDstChannels);
                                channeloffset = memadrInc;
                                memadrInc *= nNumDstChannels;
                                bChannelsDimChange = true;
                            }
                            memadrInc *= numElements;

                            m_OutputDescription.AddDimDescription(desc2, true);
                        }
                        else if (dim == currentHighestDim)
                        {
                            // If the interleave dimension is dropped, channels move to the next
                            // dimension.
                            currentHighestDim++;
                        }
                    }

                    // When no kept dimension took the channels, they are stored as whole planes
                    // after all dimensions. Example: 256x256 8-bit with 2 channels gives an offset
                    // of 65536 and a total of 131072 bytes.
                    if (!bChannelsDimChange)
                    {
                        channeloffset = memadrInc;
                        memadrInc *= nNumDstChannels;
                    }

                    List<int> useChannels = new List<int>();
                    for (int i = 0; i < m_InputDescription.NumberOfChannels; i++)
                    {
                        if (ParamSet.UseChannel[i])
                        {
                            useChannels.Add(i);
                            if (rgbinterleaved)
                            {
                                DMChannelDescription desc3 = (DMChannelDescription)m_InputDescription.GetChannelDescription(i).Clone();
                                desc3.MemoryOffset.BytesInc = xdimoffset;
                                m_OutputDescription.AddChannelDescription(desc3, true);

                                desc3 = (DMChannelDescription)m_InputDescription.GetChannelDescription(i + 1).Clone();
                                desc3.MemoryOffset.BytesInc = xdimoffset + rgbchanneloffset;
                                m_OutputDescription.AddChannelDescription(desc3, true);

                                desc3 = (DMChannelDescription)m_InputDescription.GetChannelDescription(i + 2).Clone();
                                desc3.MemoryOffset.BytesInc = xdimoffset + (rgbchanneloffset * 2);
                                m_OutputDescription.AddChannelDescription(desc3, true);

                                // The G and B components were added with R, so the loop skips
                                // them.
                                i += 2;
                            }
                            else
                            {
                                DMChannelDescription desc3 = (DMChannelDescription)m_InputDescription.GetChannelDescription(i).Clone();

                                // Tagged channels have their colour tag converted into a LUT name,
                                // then the tag is cleared.
                                if (desc3.ChannelTag != EChannelTag.eccNone)
                                { //check for converting the lut names
                                    LUTSetting setting = new LUTSetting(desc3);
                                    desc3.LUTName = setting.ImageLUT;
                                    desc3.ChannelTag = EChannelTag.eccNone;
                                }

                                desc3.MemoryOffset.BytesInc = xdimoffset;
                                m_OutputDescription.AddChannelDescription(desc3, true);
                            }

                            xdimoffset += channeloffset;
                        }
                    }

                    // memadrInc is now the total byte size of the output image.
                    pOutputImage = DMImage.CreateNewImage("CropTemp", "", m_OutputDescription, memadrInc, 0);

                    // Finally copy over all remaining attachments
                    InputImage.CopyAttachmentsTo(pOutputImage);
                    //--- remove eventually existing do-not-evaluate information ---
                    pOutputImage.RemoveAttachment("DoNotEvaluate", "LAS AF");

                    CropAttachment crop = new CropAttachment();
                    // If the input was already cropped, its recorded channel indices are used, so
                    // the indices stay relative to the first uncropped image. Example: earlier
                    // list [0, 2, 3] with channels 1 and 2 kept now gives [2, 3].
                    if (pOutputImage.GetAttachment(crop) && m_InputDescription.NumberOfChannels == crop.OriginalChannelIndexList.Count)
                    {
                        for (int i = 0; i < useChannels.Count; i++)
                        {
                            int index = useChannels[i];
                            useChannels[i] = crop.OriginalChannelIndexList[index];
                        }
                    }
                    crop.OriginalChannelIndexList = useChannels;
                    pOutputImage.SetAttachment(crop, true);

                    // Annotations are moved after CopyAttachmentsTo, which would otherwise bring
                    // back the unshifted set.
                    ConvertAnnotations(pOutputImage);

                    // Create the Cropped Image
                    CreateOutputImage(pOutputImage);
                    if (base.StopExecution)
                    {
                        pOutputImage = null;
                    }

                    #endregion
                }
                catch (System.Exception x)
                {
                    string message = x.Message;
                    throw x;
                }
            }
            else
            {
                string message = "The region of interest is not valid";
                string caption = "Crop Tool";
                try
                {
                    // Localized text replaces the defaults. If the lookup throws, any value still
                    // null is reset to the English default.
                    message = ResLibrary.ResObj.Instance.GetString("ID_CropTool_InvalidROI");
                    caption = ResLibrary.ResObj.Instance.GetString("ID_Process_CropTool");
                }
                catch (System.Exception)
                {
                    if (message == null)
                    {
                        message = "The region of interest is not valid";
                    }
                    if (caption == null)
                    {
                        caption = "Crop Tool";
                    }
                }
                LMSMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            #endregion

            return pOutputImage;
        }

        /// <summary>
        /// Write out an XML representation of the image defintion
        /// </summary>
        /// <param name="desc">The description of an image</param>
        public static void SetUpImageXMLDefinition(DMImageDescription desc)
        {
            int iNumChannels = 1;

            try
            {
                XmlTextWriter writer = new XmlTextWriter(@"d:\p4rj\MyImageNew.xml", null);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("Image");

                //Num_Channels
                iNumChannels = desc.NumberOfChannels;
                writer.WriteElementString("Num_Channels", XmlConvert.ToString(iNumChannels));
                for (int i = 0; i < iNumChannels; i++)
                {
                    // Get Channel
                    DMChannelDescription desc2 = desc.GetChannelDescription(i);
                    if (desc2 != null)
                    {
                        writer.WriteStartElement("Channel");

                        //ChannelName as set by EChannelTag
                        switch (desc2.ChannelTag)
                        {
                            case EChannelTag.eccRed:
                                writer.WriteElementString("ChannelName", "Red");
                                break;

                            case EChannelTag.eccGreen:
                                writer.WriteElementString("ChannelName", "Green");
                                break;

                            case EChannelTag.eccBlue:
                                writer.WriteElementString("ChannelName", "Blue");
                                break;

                            case EChannelTag.eccNone:
                                writer.WriteElementString("ChannelName", "None");
                                break;
                        }

                        int value = (int)desc2.Resolution;
                        writer.WriteElementString("Resolution", value.ToString());

                        value = (int)desc2.Min;
                        writer.WriteElementString("Min", value.ToString());

                        value = (int)desc2.Max;
                        writer.WriteElementString("Max", value.ToString());

                        writer.WriteElementString("NameOfMeasuredQuantity", desc2.NameOfMeasuredQuantity);
                        writer.WriteElementString("Unit", desc2.Unit);

                        writer.WriteElementString("Mem_Incr_Byte", desc2.MemoryOffset.BytesInc.ToString());
                        writer.WriteElementString("Mem_Incr_Bit", desc2.MemoryOffset.BitInc.ToString());

                        writer.WriteEndElement();
                    }
                }

                int iDim = desc.NumberOfDimensions;
                for (int i = 0; i < iDim; i++)
                {
                    writer.WriteStartElement("Dimension");

                    // Deal with Dim_ID first
                    DMDimensionDescription desc2 = desc.GetDimDescription(i);
                    if (desc2.DimID == EDimIdentifier.DimensionZ)
                    {
                        writer.WriteElementString("Dim_ID", "Z");
                    }
                    if (desc2.DimID == EDimIdentifier.DimensionTime)
                    {
                        writer.WriteElementString("Dim_ID", "T");
                    }
                    if (desc2.DimID == EDimIdentifier.DimensionVOID)
                    {
                        writer.WriteElementString("Dim_ID", "void");
                    }
                    if (desc2.DimID == EDimIdentifier.DimensionX)
                    {
                        writer.WriteElementString("Dim_ID", "X");
                    }
                    if (desc2.DimID == EDimIdentifier.DimensionY)
                    {
                        writer.WriteElementString("Dim_ID", "Y");
                    }
                    if (desc2.DimID == EDimIdentifier.DimensionLambda)
                    {
                        writer.WriteElementString("Dim_ID", "Lambda");
                    }
                    if (desc2.DimID == EDimIdentifier.DimensionLambdaExcitation)
                    {
                        writer.WriteElementString("Dim_ID", "LambdaExcitation");
                    }
                    if (desc2.DimID == EDimIdentifier.DimensionRotation)
                    {
                        writer.WriteElementString("Dim_ID", "Rotation");
                    }

                    //Elements
                    string value = desc2.NumberOfElements.ToString();
                    writer.WriteElementString("Elements", value);

                    //Origin
                    double d = (double)desc2.Origin;
                    // Origin and length are written with six fixed decimals.
                    value = d.ToString("0.000000");
                    writer.WriteElementString("Origin", value);

                    //Length
                    d = (double)desc2.Length;
                    value = d.ToString("0.000000");
                    writer.WriteElementString("Length", value);

                    //Mem_Incr
                    DMMemoryIncrement mem_incr = desc2.MemoryIncrement;
                    value = mem_incr.BytesInc.ToString();
                    writer.WriteElementString("BytesInc", value);
                    value = mem_incr.BitInc.ToString();
                    writer.WriteElementString("BitsInc", value);

                    // Unit
                    value = desc2.Unit;
                    writer.WriteElementString("Unit", value);

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();

                writer.Flush();
                writer.Close();
            }
            catch (System.Exception x)
            {
                string message = x.Message;
                throw x;
            }
        }

        #endregion

        #region ImageProcessing.ImageFilter Custom Implementation

        /// <summary>
        /// Overrides GenerateOutputData from ImageToImageFilter.
        /// </summary>
        public override void GenerateOutputData()
        {
            // Output is null when the crop is invalid or the RGB layout is rejected.
            m_pOutputImage = GetOutputImage();
        }

        /// <summary>
        /// Updates the output data based upon the current input data.
        /// </summary>
        public override void UpdateOutputData()
        {
            GenerateOutputData();
        }

        #endregion

        #region ParameterSet

        /// <summary>
        /// ParameterSet contains all of the settings required to perform a Crop of an image
        /// </summary>
        public class ParameterSet : ICloneable
        {

            #region Construction and Destruction

            /// <summary>
            /// Constructor, Sets up Arrays etc.. To allow for nDimension sizing
            /// </summary>
            public ParameterSet()
            {
            }

            #endregion

            #region Members

            /// <summary>
            /// Split RGB channels into seperate R, G, and B greyscale channels when exporting
            /// </summary>
            public bool SplitRGB = false;

            /// <summary>
            /// If the value for a given channel is true then that channel is kept in the output
            /// </summary>
            public bool[] UseChannel = new bool[0];

            /// <summary>
            /// Stores the current dimensional position for dimensions that have UseDims[dim number] = true
            /// </summary>
            public uint[] CurrentPos = new uint[0];

            /// <summary>
            /// Start element value for the appropriate Dimension
            /// </summary>
            public ulong[] StartDim = new ulong[0];

            /// <summary>
            /// Stop element value for the appropriate Dimension
            /// </summary>
            public ulong[] StopDim = new ulong[0];

            /// <summary>
            /// Step interval for the appropriate Dimension
            /// </summary>
            public ulong[] EveryDim = new ulong[0];

            /// <summary>
            /// Boolean flag, if true use the corresponding EveryDim value
            /// </summary>
            public bool[] UseEveryDim = new bool[0];

            #endregion

            #region ICloneable Members

            /// <summary>
            /// Deep clone of ParameterSet object
            /// </summary>
            /// <returns>A deep clone of the ParameterSet object</returns>
            public object Clone()
            {
                ParameterSet clonedParamSet = new ParameterSet();

                clonedParamSet.SplitRGB = this.SplitRGB;

                if (UseChannel != null)
                {
                    clonedParamSet.UseChannel = new bool[UseChannel.Length];

                    for (int i = 0; i < UseChannel.Length; i++)
                    {
                        clonedParamSet.UseChannel[i] = UseChannel[i];
                    }
                }

                if (CurrentPos != null)
                {
                    clonedParamSet.CurrentPos = new uint[CurrentPos.Length];
                    for (int i = 0; i < CurrentPos.Length; i++)
                    {
                        clonedParamSet.CurrentPos[i] = CurrentPos[i];
                    }
                }

                if (StartDim != null)
                {
                    clonedParamSet.StartDim = new ulong[StartDim.Length];
                    clonedParamSet.StopDim = new ulong[StopDim.Length];
                    clonedParamSet.EveryDim = new ulong[EveryDim.Length];
                    clonedParamSet.UseEveryDim = new bool[UseEveryDim.Length];

                    for (int i = 0; i < StartDim.Length; i++)
                    {
                        clonedParamSet.StartDim[i] = StartDim[i];
                        clonedParamSet.StopDim[i] = StopDim[i];
                        clonedParamSet.EveryDim[i] = EveryDim[i];
                        clonedParamSet.UseEveryDim[i] = UseEveryDim[i];
                    }
                }

                return clonedParamSet;
            }

            #endregion

        }

        #endregion
    }
}
