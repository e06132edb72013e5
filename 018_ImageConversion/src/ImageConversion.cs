/*
 * Exports images to DICOM and TIFF files. DICOMExportFilter writes the DICOM data elements by hand
 * through a BinaryWriter and picks one of three writers from the overlay and RAWImage flags. One
 * writes raw channel samples as one monochrome file per channel. The other two write bitmaps
 * rendered by the shared bitmap converter as RGB, either one file holding all channels or one file
 * per channel. The rendered writers go frame by frame through CalculateBitmap, which leaves its
 * result in the shared m_bitmap field, so they must test that field after each call.
 * TiffExportFilter writes raw channels through the TIFF exporter and records each file and offset
 * in the frame list, which GenerateXLIFImageFile turns into Frame entries of an XML description
 * saved in the output folder.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.IO;
using System.Xml;

using ImageProcessing;
using TaldeVel;

#region using CommonDataStructures
using CommonDataStructures;
using CommonDataStructures.License;
#endregion

using GraphicsObject = ImageConversion.GraphicsObjects.GraphicsObjectBase;
using System.Diagnostics;
using System.Drawing.Imaging;

using System.Drawing;
using System.Windows.Forms;
using IMAGE = System.Drawing.Image;

using VelmeTro.GUI;
using ResLibrary;

using SoftwarePatterns;

namespace ImageConversion
{
    /// <summary>
    /// Writes DICOM files as a sequence of elements, each made of a 16-bit group, a 16-bit element
    /// number, a 32-bit length and the value, with no value representation written. Frame count,
    /// rows, columns and pixel bytes all come from the image description. The base class supplies
    /// the file checks, progress state, bitmap converter and annotation data.
    /// </summary>
    public class DICOMExportFilter : ImageExportFilter
    {
        #region * Properties *
        /// <summary>
        /// Chooses the writer when overlay export is off. True, the default, writes the stored
        /// channel samples; false writes rendered bitmaps per channel. Overlay export takes
        /// precedence over this flag.
        /// </summary>
        public bool RAWImage
        {
            set
            {
                m_RAWImage = value;
            }
            get
            {
                return m_RAWImage;
            }
        }
        #endregion


        #region * Members *
        protected bool              m_RAWImage      = true;
        #endregion


        #region * Constructor *
        /// <summary>
        /// Only sets the DICOM extension and encoder fields; the output folder and image name stay
        /// as the base class leaves them.
        /// </summary>
        public DICOMExportFilter()
        {
            Init();
        }

        /// <summary>
        /// Init runs first, so the extension and encoder fields are set before the folder and image
        /// name are stored.
        /// </summary>
        public DICOMExportFilter(string outputFolder, string filename)
        {
            Init();
            OutputFolder    = outputFolder;
            m_imageName     = filename;
        }
        #endregion

        /// <summary>
        /// Sets the extension to dcm and a single encoder parameter asking the TIFF codec for LZW
        /// compression. These are the same encoder settings as the TIFF filter's.
        /// </summary>
        protected void Init()
        {
            m_fileExtension         = "dcm";
            m_imageCodecInfo        = GetEncoderInfo("image/tiff");
            m_encoder               = System.Drawing.Imaging.Encoder.Compression;
            m_encoderParameters     = new EncoderParameters(1);
            m_encoderParameter      = new EncoderParameter(m_encoder, (long)EncoderValue.CompressionLZW);
            m_encoderParameters.Param[0] = m_encoderParameter;
        }

        /// <summary>
        /// Overlay export comes first and writes every frame rendered into one RGB file. Otherwise
        /// RAWImage picks between raw monochrome files per channel and rendered RGB files per
        /// channel.
        /// </summary>
        protected override SaveImageHandler GetSaveImageHandler()
        {
            if(m_overlayImages)
            {
                return new SaveImageHandler(SaveOverlay);
            }
            else
            {
                if (m_RAWImage)
                {
                    return new SaveImageHandler(SaveDiscreteDICOMImage);
                }
                else
                {
                    return new SaveImageHandler(SaveChannelImages);
                }
            }
        }

        /// <summary>
        /// Writes one file per channel, each holding all frames of that channel as raw samples.
        /// frameNumber is a count, not an index: it is written as Number of Frames and bounds the
        /// frame loop. RGB images are handed whole to SaveOverlayedImage instead.
        /// </summary>
        protected void SaveDiscreteDICOMImage(IImage image, string fileName, int frameNumber, List<SFrameInfo> FrameInfoList)
        {
            DMImageDescription  imageDescription    = image.GetImageDescription();
            int                 numberOfChannels    = imageDescription.NumberOfChannels;
            string              imageName           = "";
            
            // Both flags are cleared before the RGB branch and stay false after this call, so any
            // later rendered export skips annotations and markers until they are set again;
            // CalculateBitmap reads them.
            m_useStoredAnnotations  = false;
            m_useShowMarkers        = false;
            if(imageDescription.IsRGBImage())
            {
                SaveOverlayedImage(image, fileName, frameNumber, FrameInfoList);                
                return;
            }
            for (int channel = 0; channel < numberOfChannels; channel++)
            {
                // Example: fileName scan and channel 3 give scan_ch03.dcm; channels from 100 on
                // get three digits.
                imageName   = String.Format("{0}_ch{1}.{2}", fileName, channel.ToString("00"), m_fileExtension);
                // When CheckFileOverwrite returns false, this channel is skipped and no file is
                // opened; the other channels are still written.
                if (CheckFileOverwrite(imageName))
                {
                    FileStream stream           = new FileStream(imageName, FileMode.Create, FileAccess.Write);
                    BinaryWriter binaryStream   = new BinaryWriter(stream);

                    //MetaHeader
                    binaryStream.Write((short)2);
                    binaryStream.Write((short)0);
                    // This completes the group length element of group 0002: a 4-byte length, then
                    // the value 26. That is the 8 header bytes plus the 18 value bytes of the
                    // single element that follows.
                    uint UintLength         = (uint)sizeof(uint);
                    binaryStream.Write(UintLength);
                    binaryStream.Write((uint)26);
                    binaryStream.Write((short)2);//GroupNumber
                    binaryStream.Write((short)0x10);//ElementNumber
                    UintLength              = 18;
                    binaryStream.Write(UintLength);
                    // The UID of implicit VR little endian, as the elements are written without
                    // VR, is padded with a null to an even length of 18, because DICOM element
                    // values must have even length. BinaryWriter writes these chars as single
                    // bytes in its default UTF-8 encoding.
                    binaryStream.Write("1.2.840.10008.1.2\0".ToCharArray());

                    // Group 0028 length: each element costs 8 header bytes plus its value. Samples
                    // per pixel takes 10, photometric interpretation 20, and rows, columns and
                    // bits allocated 10 each. The frame count takes 8 plus its digit count, so the
                    // total is 68 plus the digits; for 10 frames it is 70.
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0);//ElementNumber
                    UintLength              = (uint)sizeof(uint);
                    binaryStream.Write(UintLength);
                    binaryStream.Write((uint)(68 + frameNumber.ToString().ToCharArray().Length));
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x2);//ElementNumber
                    UintLength              = (uint)sizeof(ushort);
                    binaryStream.Write(UintLength);
                    // One sample per pixel, as each file holds a single channel.
                    binaryStream.Write((ushort)1);
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x4);//ElementNumber
                    UintLength              = (uint)12;
                    binaryStream.Write(UintLength);
                    // MONOCHROME2 is padded with a space to 12 characters so that the value has
                    // even length.
                    binaryStream.Write("MONOCHROME2 ".ToCharArray());
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x8);//ElementNumber
                    // Number of Frames is written as decimal text, so its length is the digit
                    // count of frameNumber: 10 frames give length 2 and the characters 1 and 0.
                    UintLength              = (uint)frameNumber.ToString().ToCharArray().Length;
                    binaryStream.Write(UintLength);
                    binaryStream.Write(frameNumber.ToString().ToCharArray());
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x10);//ElementNumber
                    UintLength              = (uint)sizeof(ushort);
                    binaryStream.Write(UintLength);
                    // Rows take dimension 1 and Columns dimension 0, so dimension 0 is the width.
                    // Both values are cast to 16 bits to fit the length of 2 written before them.
                    binaryStream.Write((ushort)imageDescription.GetDimDescription(1).NumberOfElements);
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x11);//ElementNumber
                    UintLength              = (uint)sizeof(ushort);
                    binaryStream.Write(UintLength);
                    binaryStream.Write((ushort)imageDescription.GetDimDescription(0).NumberOfElements);
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x100);//ElementNumber
                    UintLength              = (uint)sizeof(ushort);
                    binaryStream.Write(UintLength);
                    // Bits Allocated follows the resolution of channel 0 for every channel
                    // written, so all channels are assumed to share one bit depth. Pixels take 2
                    // bytes once the resolution exceeds 8 bits, so 12 bits give 16.
                    uint bytesPerPixel = imageDescription.GetChannelDescription(0).Resolution > 8 ? 2u : 1u;
                    binaryStream.Write((ushort)(8 * bytesPerPixel));

                    // Group 7FE0 length is the pixel element's 8 header bytes plus its value
                    // length, which uses the same product as the pixel data length written next.
                    binaryStream.Write((short)0x7FE0);//GroupNumber
                    binaryStream.Write((short)0);//ElementNumber
                    UintLength              = (uint)sizeof(uint);
                    binaryStream.Write(UintLength);
                    // The pixel length is width × height × frames × bytes per pixel. Example:
                    // 512×512 with 10 frames at 8 bits gives 2,621,440, and 2,621,448 once the 8
                    // header bytes are added.
                    binaryStream.Write((uint)(imageDescription.GetDimDescription(0).NumberOfElements * imageDescription.GetDimDescription(1).NumberOfElements * (ulong)frameNumber * bytesPerPixel)+8);
                    binaryStream.Write((short)0x7FE0);//GroupNumber
                    binaryStream.Write((short)(0x10));//ElementNumber
                    // Pixel data length is the byte count of all frames of this one channel, cast
                    // to uint for the 32-bit length field. It must equal the bytes the frame loop
                    // writes, or readers would misplace the end of the data.
                    UintLength              = (uint)(imageDescription.GetDimDescription(0).NumberOfElements * imageDescription.GetDimDescription(1).NumberOfElements * (ulong)frameNumber * bytesPerPixel);
                    binaryStream.Write(UintLength);
                    
                    // FrameFilter yields one frame of the whole image at a time. A new one is made
                    // per channel, so every frame is fetched again for each channel file.
                    FrameFilter frameFilter = new FrameFilter();
                    frameFilter.InputImage  = image;
                    for (int frame = 0; frame < frameNumber; frame++)
                    {
                        IImage FrameImage               = frameFilter.GetFrame(frame);
                        DMImageDescription fameDesc     = FrameImage.GetImageDescription();
                        // The frame description is cloned and stripped of channels, so it can be
                        // made to describe only the channel being exported.
                        DMImageDescription pDesc        = (DMImageDescription)fameDesc.Clone();
                        pDesc.RemoveAllChannelDescriptions();
                        DMChannelDescription channelDesc= fameDesc.GetChannelDescription(channel);
                        // The channel's byte offset is taken out and zeroed. The single-channel
                        // description then starts at zero, and the offset is passed to GetSubImage
                        // instead, which gives a view of just this channel in this frame.
                        ulong curOffSet                 = channelDesc.MemoryOffset.BytesInc;
                        channelDesc.MemoryOffset.BytesInc = 0;
                        pDesc.AddChannelDescription(channelDesc, false);
                        SubImage subImg                 = FrameImage.GetSubImage(curOffSet, pDesc);
                        MemoryAccess memoryAccess       = subImg.GetMemory(false);
                        // Bytes per frame are width × height, doubled above 8 bits, which matches
                        // the bytes per pixel used in the header; 512×512 at 12 bits gives 524,288
                        // bytes.
                        uint NumberOfElementsInBytes    = (uint)(fameDesc.GetDimDescription(0).NumberOfElements * fameDesc.GetDimDescription(1).NumberOfElements);
                        if (fameDesc.GetChannelDescription(0).Resolution > 8)
                        {
                            NumberOfElementsInBytes *= 2;
                        }
                        unsafe
                        {
                            byte* pImage =(byte*) memoryAccess.GetMemoryPtr();
                            // The bytes are written one at a time from unmanaged memory in native
                            // byte order, which on Windows is little-endian. This matches the
                            // implicit VR little-endian transfer syntax named in the header.
                            for(uint count=0;count<NumberOfElementsInBytes;count++)
                            {
                                binaryStream.Write(pImage[count]);
                            }
                        }
                        // Each channel file covers all frames, so the step is divided by the
                        // channel count and all channels together advance one step per frame. The
                        // display value is rounded to two decimals: 0.12345 becomes 12.845, then
                        // 12, then 0.12.
                        m_ManagedProgress += m_ManagedProgressStep / imageDescription.NumberOfChannels;
                        ((ISubjectEntry)m_progressDisplay).Set(((int)(m_ManagedProgress * 100 + .5))/100.0);
                        SubjectManager.Update();
                        VelmeTro.Win32.WindowsAPI.DoPaintEvents();
                    }
                    // Flush and close finish this channel's file before the next channel opens its
                    // own.
                    binaryStream.Flush();
                    stream.Close();
                    
                }
            }
        }

        /// <summary>
        /// Renders the converter's current input into m_bitmap and draws annotations and markers on
        /// it when the flags ask. It returns nothing: callers set the converter input first, then
        /// test m_bitmap for null, which marks a failed render after the size message has been
        /// shown. Channel picks the list of times for markers, and frameNumber is here the index of
        /// one frame.
        /// </summary>
        private unsafe void CalculateBitmap(int Channel, int frameNumber, IImage image)
        {
            // The assignment replaces m_bitmap on every call, so a bitmap from an earlier frame is
            // never reused.
            m_bitmap    = m_bitmapConverter.GetBitmapKillBuffer();
            if (m_bitmap != null)
            {
                if (m_useStoredAnnotations)//When Annotationfunktion based on OriginalGraphics
                {
                    using (Graphics g = Graphics.FromImage(m_bitmap))
                    {
                        // Objects are drawn from last to first, so the object at index 0 is
                        // painted last and lies on top. A failing object is traced and skipped,
                        // and the rest still draw.
                        for (int i = m_roiGraphics.Count - 1; i >= 0; --i)
                        {
                            try
                            {
                                GraphicsObject roi = (GraphicsObject)m_roiGraphics[i];
                                roi.Draw(g);
                            }
                            catch (Exception ex)
                            {
                                DebugTracer tr = new DebugTracer();
                                tr.Write(ex);
                                tr.Trace();
                            }
                        }
                    }
                }
                if (m_useShowMarkers)
                {
                    try
                    {
                        // The time index is the frame index times the channel count: frame 3 of a
                        // 2-channel image reads entry 6 of the list for Channel.
                        int frameIndex = frameNumber * image.GetImageDescription().NumberOfChannels;
                        if (frameIndex < m_imageChannelTimes[Channel].Count)
                        {
                            m_exportMarkerEntries.ImageTime = (DateTime)m_imageChannelTimes[Channel][frameIndex];
                        }
                        else
                        {
                            // A missing time gives DateTime.MinValue, so the markers are still
                            // drawn.
                            m_exportMarkerEntries.ImageTime = DateTime.MinValue;
                        }
                        // A failure while drawing markers is traced, and the bitmap is kept
                        // without them.
                        m_exportMarkerEntries.DrawToBitmap(m_bitmap);
                    }
                    catch (Exception ex)
                    {
                        DebugTracer tr = new DebugTracer();
                        tr.Write(ex);
                        tr.Trace();
                    }
                }
            }
            else
            {
                // The bitmap stays null after this message, which tells the callers to abandon the
                // file they are writing.
                LMSMessageBox.Show(ResObj.Instance.GetString("ID_ImageExportFilter_MsgBox_ToLarge"));
            }
        }

        /// <summary>
        /// Writes every frame into one RGB file named fileName.dcm. Each frame is rendered through
        /// the bitmap converter with whatever parameters it holds, plus annotations and markers
        /// when those flags are set. The header layout matches the raw writer except for 3 samples
        /// per pixel, RGB and 8 bits allocated.
        /// </summary>
        protected unsafe void SaveOverlay(IImage image, string fileName, int frameNumber, List<SFrameInfo> FrameInfoList)
        {
            DMImageDescription  imageDescription    = image.GetImageDescription();
            string              imageName           = "";
            
            imageName = fileName+"."+m_fileExtension;
            if (CheckFileOverwrite(imageName))
            {
                FileStream stream           = new FileStream(imageName, FileMode.Create, FileAccess.Write);
                BinaryWriter binaryStream   = new BinaryWriter(stream);

                //MetaHeader
                binaryStream.Write((short)2);
                binaryStream.Write((short)0);
                uint UintLength         = (uint)sizeof(uint);
                binaryStream.Write(UintLength);
                binaryStream.Write((uint)26);
                binaryStream.Write((short)2);//GroupNumber
                binaryStream.Write((short)0x10);//ElementNumber
                UintLength              = 18;
                binaryStream.Write(UintLength);
                binaryStream.Write("1.2.840.10008.1.2\0".ToCharArray());

                binaryStream.Write((short)0x28);//GroupNumber
                binaryStream.Write((short)0);//ElementNumber
                UintLength              = (uint)sizeof(uint);
                binaryStream.Write(UintLength);
                // "RGB " takes 8 bytes fewer than "MONOCHROME2 ", so the group length is 60 plus
                // the characters of the frame count.
                binaryStream.Write((uint)(60 + frameNumber.ToString().ToCharArray().Length));
                binaryStream.Write((short)0x28);//GroupNumber
                binaryStream.Write((short)0x2);//ElementNumber
                UintLength              = (uint)sizeof(ushort);
                binaryStream.Write(UintLength);
                // Three samples per pixel at 8 bits each; the pixel data below is written as red,
                // green, blue for each pixel.
                binaryStream.Write((ushort)3);
                binaryStream.Write((short)0x28);//GroupNumber
                binaryStream.Write((short)0x4);//ElementNumber
                // RGB plus a space gives the even length 4.
                UintLength              = (uint)4;
                binaryStream.Write(UintLength);
                binaryStream.Write("RGB ".ToCharArray());
                binaryStream.Write((short)0x28);//GroupNumber
                binaryStream.Write((short)0x8);//ElementNumber
                UintLength              = (uint)frameNumber.ToString().ToCharArray().Length;
                binaryStream.Write(UintLength);
                binaryStream.Write(frameNumber.ToString().ToCharArray());
                binaryStream.Write((short)0x28);//GroupNumber
                binaryStream.Write((short)0x10);//ElementNumber
                UintLength              = (uint)sizeof(ushort);
                binaryStream.Write(UintLength);
                binaryStream.Write((ushort)imageDescription.GetDimDescription(1).NumberOfElements);
                binaryStream.Write((short)0x28);//GroupNumber
                binaryStream.Write((short)0x11);//ElementNumber
                UintLength              = (uint)sizeof(ushort);
                binaryStream.Write(UintLength);
                binaryStream.Write((ushort)imageDescription.GetDimDescription(0).NumberOfElements);
                binaryStream.Write((short)0x28);//GroupNumber
                binaryStream.Write((short)0x100);//ElementNumber
                UintLength              = (uint)sizeof(ushort);
                binaryStream.Write(UintLength);
                binaryStream.Write((ushort)8);

                binaryStream.Write((short)0x7FE0);//GroupNumber
                binaryStream.Write((short)0);//ElementNumber
                UintLength              = (uint)sizeof(uint);
                binaryStream.Write(UintLength);
                // The pixel length written here is width × height × frames × 3 for the RGB
                // samples that are streamed below.
                binaryStream.Write((uint)(imageDescription.GetDimDescription(0).NumberOfElements * imageDescription.GetDimDescription(1).NumberOfElements * (ulong)frameNumber * 3)+8);
                binaryStream.Write((short)0x7FE0);//GroupNumber
                binaryStream.Write((short)(0x10));//ElementNumber
                UintLength              = (uint)(imageDescription.GetDimDescription(0).NumberOfElements * imageDescription.GetDimDescription(1).NumberOfElements * (ulong)frameNumber * 3);
                binaryStream.Write(UintLength);

                FrameFilter frameFilter = new FrameFilter();
                frameFilter.InputImage  = image;
                for (int frame = 0; frame < frameNumber; frame++)
                {
                    ((ImageFilter)m_bitmapConverter).InputImage    = frameFilter.GetFrame(frame);

                    // Channel 0 only picks the time list for markers; the frame index is both the
                    // loop counter and the key of the marker time.
                    CalculateBitmap(0, frame, ((ImageFilter)m_bitmapConverter).InputImage);
                    if (m_bitmap == null)
                    {
                        // The message has been shown; the partly written file is closed and removed.
                        stream.Close();
                        File.Delete(imageName);
                        return;
                    }

                    // The byte count comes from the image description, not from the bitmap size.
                    // The loop therefore assumes that the rendered bitmap has the same size; its
                    // rows are padded to the stride, so each pixel is found by row and column.
                    uint NumberOfElementsInBytes    = (uint)(imageDescription.GetDimDescription(0).NumberOfElements * imageDescription.GetDimDescription(1).NumberOfElements);
                    NumberOfElementsInBytes         *= 3;
                    
                    Rectangle rect  = new Rectangle(0, 0, m_bitmap.Width, m_bitmap.Height);
                    // With Format24bppRgb each pixel is 3 bytes in blue, green, red order, so the
                    // writes take offsets 2, 1, 0 to emit red, green, blue.
                    BitmapData bmpData = m_bitmap.LockBits(rect, ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    byte* pBitmap = (byte*) (void*)bmpData.Scan0;
                    // rowBytes is the row width without padding; count splits into the row count /
                    // rowBytes and the byte within the row count % rowBytes. Example: width 10
                    // gives rowBytes 30; with stride 32, count 33 is row 1, byte 3, at offset 35
                    // from Scan0.
                    uint rowBytes = (uint)bmpData.Width * 3;
                    for (uint count = 0; count < NumberOfElementsInBytes; count+=3)
                    {
                        byte* pPixel = pBitmap + count / rowBytes * bmpData.Stride + count % rowBytes;
                        binaryStream.Write(pPixel[2]);
                        binaryStream.Write(pPixel[1]);
                        binaryStream.Write(pPixel[0]);
                    }
                    // One full step per frame, as this single file holds every channel.
                    m_ManagedProgress += m_ManagedProgressStep;
                    ((ISubjectEntry)m_progressDisplay).Set(((int)(m_ManagedProgress * 100 + .5))/100.0);
                    SubjectManager.Update();
                    VelmeTro.Win32.WindowsAPI.DoPaintEvents();
                }
                binaryStream.Flush();
                stream.Close();
            }            
        }
        
        /// <summary>
        /// Writes one RGB file per channel, each frame rendered through the bitmap converter
        /// limited to that channel by a bit mask. RGB images go to SaveOverlayedImage. The
        /// annotation and marker flags are not reset here, so CalculateBitmap draws them when they
        /// are set.
        /// </summary>
        protected unsafe void SaveChannelImages(IImage image, string fileName, int frameNumber, List<SFrameInfo> FrameInfoList)
        {
            DMImageDescription imageDescription = image.GetImageDescription();
            if (imageDescription.IsRGBImage())//iRGBs are channel based for DICOM
            {
                SaveOverlayedImage(image, fileName, frameNumber, FrameInfoList);
                return;
            }
            int channelCount = imageDescription.NumberOfChannels;
            for (int channel = 0; channel < channelCount; channel++)
            {
                string imageName = String.Format("{0}_ch{1}.{2}", fileName, channel.ToString("00"), m_fileExtension);
                // A refused overwrite skips only this channel.
                if (CheckFileOverwrite(imageName))
                {
                    FileStream stream = new FileStream(imageName, FileMode.Create, FileAccess.Write);
                    BinaryWriter binaryStream = new BinaryWriter(stream);

                    //MetaHeader
                    binaryStream.Write((short)2);
                    binaryStream.Write((short)0);
                    uint UintLength = (uint)sizeof(uint);
                    binaryStream.Write(UintLength);
                    binaryStream.Write((uint)26);
                    binaryStream.Write((short)2);//GroupNumber
                    binaryStream.Write((short)0x10);//ElementNumber
                    UintLength = 18;
                    binaryStream.Write(UintLength);
                    binaryStream.Write("1.2.840.10008.1.2\0".ToCharArray());

                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0);//ElementNumber
                    UintLength = (uint)sizeof(uint);
                    binaryStream.Write(UintLength);
                    // Same group 0028 length as the overlay writer: 60 plus the digits of the
                    // frame count.
                    binaryStream.Write((uint)(60 + frameNumber.ToString().ToCharArray().Length));
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x2);//ElementNumber
                    UintLength = (uint)sizeof(ushort);
                    binaryStream.Write(UintLength);
                    binaryStream.Write((ushort)3);
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x4);//ElementNumber
                    UintLength = (uint)4;
                    binaryStream.Write(UintLength);
                    binaryStream.Write("RGB ".ToCharArray());
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x8);//ElementNumber
                    UintLength = (uint)frameNumber.ToString().ToCharArray().Length;
                    binaryStream.Write(UintLength);
                    binaryStream.Write(frameNumber.ToString().ToCharArray());
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x10);//ElementNumber
                    UintLength = (uint)sizeof(ushort);
                    binaryStream.Write(UintLength);
                    binaryStream.Write((ushort)imageDescription.GetDimDescription(1).NumberOfElements);
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x11);//ElementNumber
                    UintLength = (uint)sizeof(ushort);
                    binaryStream.Write(UintLength);
                    binaryStream.Write((ushort)imageDescription.GetDimDescription(0).NumberOfElements);
                    binaryStream.Write((short)0x28);//GroupNumber
                    binaryStream.Write((short)0x100);//ElementNumber
                    UintLength = (uint)sizeof(ushort);
                    binaryStream.Write(UintLength);
                    binaryStream.Write((ushort)8);

                    binaryStream.Write((short)0x7FE0);//GroupNumber
                    binaryStream.Write((short)0);//ElementNumber
                    UintLength = (uint)sizeof(uint);
                    binaryStream.Write(UintLength);
                    // Pixel data takes 3 bytes per pixel in every frame, as each channel is
                    // rendered to RGB.
                    binaryStream.Write((uint)(imageDescription.GetDimDescription(0).NumberOfElements * imageDescription.GetDimDescription(1).NumberOfElements * (ulong)frameNumber * 3) + 8);
                    binaryStream.Write((short)0x7FE0);//GroupNumber
                    binaryStream.Write((short)(0x10));//ElementNumber
                    UintLength = (uint)(imageDescription.GetDimDescription(0).NumberOfElements * imageDescription.GetDimDescription(1).NumberOfElements * (ulong)frameNumber * 3);
                    binaryStream.Write(UintLength);

                    BitmapFilter.ParameterSet p = new BitmapFilter.ParameterSet();
                    // Bit n selects channel n, so channel 2 gives mask 4. The converter keeps this
                    // parameter set after the method ends, limited to the last channel written.
                    p.ChannelBitMask            = (uint)(1 << channel) ;
                    m_bitmapConverter.Parameters= p;

                    // A new FrameFilter per channel starts the frames again at zero for each file.
                    FrameFilter frameFilter     = new FrameFilter();
                    frameFilter.InputImage      = image;
                    for (int frame = 0; frame < frameNumber; frame++)
                    {
                        ((ImageFilter)m_bitmapConverter).InputImage = frameFilter.GetFrame(frame);

                        CalculateBitmap(channel, frame, ((ImageFilter)m_bitmapConverter).InputImage);
                        // A failed render closes and deletes the current channel file and ends the
                        // whole export: later channels are not written, and files of earlier
                        // channels remain.
                        if (m_bitmap == null)
                        {
                            stream.Close();
                            File.Delete(imageName);
                            return;
                        }

                        uint NumberOfElementsInBytes = (uint)(imageDescription.GetDimDescription(0).NumberOfElements * imageDescription.GetDimDescription(1).NumberOfElements);
                        NumberOfElementsInBytes *= 3;

                        Rectangle rect      = new Rectangle(0, 0, m_bitmap.Width, m_bitmap.Height);
                        // Same stride-aware copy from blue, green, red to red, green, blue as in
                        // the overlay writer.
                        BitmapData bmpData  = m_bitmap.LockBits(rect, ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        byte* pBitmap       = (byte*)(void*)bmpData.Scan0;
                        uint rowBytes       = (uint)bmpData.Width * 3;
                        for (uint count = 0; count < NumberOfElementsInBytes; count += 3)
                        {
                            byte* pPixel    = pBitmap + count / rowBytes * bmpData.Stride + count % rowBytes;
                            binaryStream.Write(pPixel[2]);
                            binaryStream.Write(pPixel[1]);
                            binaryStream.Write(pPixel[0]);
                        }
                        // The step is split over the channels, as each channel file writes every
                        // frame once.
                        m_ManagedProgress += m_ManagedProgressStep / imageDescription.NumberOfChannels;
                        ((ISubjectEntry)m_progressDisplay).Set(((int)(m_ManagedProgress * 100 + .5)) / 100.0);
                        SubjectManager.Update();
                        VelmeTro.Win32.WindowsAPI.DoPaintEvents();
                    }
                    binaryStream.Flush();
                    stream.Close();
                }
            }            
        }
    }

    /// <summary>
    /// Writes TIFF files. When raw export is on and overlay is off, each channel goes to its own
    /// file through the TIFF exporter and is listed for the XML description files; all other cases
    /// use the writer of the base class.
    /// </summary>
    public class TiffExportFilter : ImageExportFilter
    {
        #region * Properties *
        public bool RAWImage
        {
            set
            {
                m_RAWImage = value;
            }
            get
            {
                return m_RAWImage;
            }
        }

        /// <summary>
        /// Passed to the TIFF exporter with each raw channel file; defaults to true.
        /// </summary>
        public bool ExportLUT
        {
            set
            {
                m_ExportLUT = value;
            }
            get
            {
                return m_ExportLUT;
            }
        }
        #endregion


        #region * Members *
        protected bool              m_RAWImage      = true;
        protected bool              m_ExportLUT     = true;
        #endregion


        #region * Constructor *
        public TiffExportFilter()
        {
            Init();
        }

        /// <summary>
        /// Init runs first, so the extension and encoder fields are set before the folder and image
        /// name are stored.
        /// </summary>
        public TiffExportFilter(string outputFolder, string filename)
        {
            Init();
            OutputFolder    = outputFolder;
            m_imageName     = filename;
        }
        #endregion

        /// <summary>
        /// Sets the tif extension and a single encoder parameter asking the TIFF codec for LZW
        /// compression.
        /// </summary>
        protected void Init()
        {
            m_fileExtension         = "tif";
            m_imageCodecInfo        = GetEncoderInfo("image/tiff");
            m_encoder               = System.Drawing.Imaging.Encoder.Compression;
            m_encoderParameters     = new EncoderParameters(1);
            m_encoderParameter      = new EncoderParameter(m_encoder, (long)EncoderValue.CompressionLZW);
            m_encoderParameters.Param[0] = m_encoderParameter;
        }

        /// <summary>
        /// Overlay or rendered export falls back to the base handler; only raw export without
        /// overlay takes the per-channel path.
        /// </summary>
        protected override SaveImageHandler GetSaveImageHandler()
        {
            if(m_overlayImages || !m_RAWImage)
            {
                return base.GetSaveImageHandler();
            }
            else
            {
                return new SaveImageHandler(SaveDiscreteTiffImage);
            }
        }

        /// <summary>
        /// Writes one TIFF per channel, named like scan_ch00.tif, with that channel's data, and
        /// appends the file name and memory offset to FrameInfoList for GenerateXLIFImageFile. RGB
        /// images go whole to SaveDiscreteImage.
        /// </summary>
        protected void SaveDiscreteTiffImage(IImage image, string fileName, int frameNumber, List<SFrameInfo> FrameInfoList)
        {
            string imageName= "";
            
            DMImageDescription imageDesc = image.GetImageDescription();
            // Annotations and markers are cleared before any branch, so they stay off for later
            // rendered exports until set again.
            m_useStoredAnnotations  = false;
            m_useShowMarkers        = false;
            if(imageDesc.IsRGBImage())
            {
                m_useStoredAnnotations  = m_useShowMarkers = false;
                SaveDiscreteImage(image, fileName, frameNumber, FrameInfoList);
                return;
            }
            for(int channel=0;channel<imageDesc.NumberOfChannels;channel++)
            {
                imageName   = String.Format("{0}_ch{1}.{2}", fileName, channel.ToString("00"), m_fileExtension);
                if (CheckFileOverwrite(imageName))
                {
                    // As in the DICOM raw writer, the channel offset is moved out of the
                    // description into the GetSubImage call; here the sub-image covers the whole
                    // image, not one frame.
                    DMImageDescription pDesc    = (DMImageDescription)imageDesc.Clone();
                    pDesc.RemoveAllChannelDescriptions();
                    DMChannelDescription channelDesc= imageDesc.GetChannelDescription(channel);
                    ulong curOffSet             = channelDesc.MemoryOffset.BytesInc;
                    channelDesc.MemoryOffset.BytesInc = 0;
                    pDesc.AddChannelDescription(channelDesc, false);
                    SubImage subImg             = image.GetSubImage(curOffSet, pDesc);
                    BrimetraTiffExporter.WriteImage(imageName, subImg, 0, m_ExportLUT);
                    SFrameInfo StreamInfo       = new SFrameInfo();
                    StreamInfo.FileName         = imageName;
                    // The recorded offset is the sub-image's memory offset, or 0 when GetSubImage
                    // returned null.
                    StreamInfo.Offset           = (ulong)(subImg != null ? (long)subImg.GetMemoryOffset() : 0L);
                    FrameInfoList.Add(StreamInfo);
                }
            }
        }

        /// <summary>
        /// Builds the image's XML description with no references, then adds one Frame element with
        /// File and Offset under Element/Memory for each entry of FrameInfoList, in list order. The
        /// result is saved as the image name plus .xlif in Folder. XLifName stays empty when no
        /// document was built, which tells the caller that nothing was written.
        /// </summary>
        protected override void GenerateXLIFImageFile(DMImage image, string Folder, List<SFrameInfo> FrameInfoList, out string XLifName)
        {
            XLifName = "";
            XmlDocument img         = GenerateXLIFDoc(image, Folder, new List<string>());
            if (img == null)
            {
                return;
            }
            XmlElement root         = img.DocumentElement;
            XmlElement sceneElement = root["Element"];
            XmlElement memoryElement= sceneElement["Memory"];
            foreach (SFrameInfo frame in FrameInfoList)
            {
                XmlElement frameElement     = img.CreateElement("Frame");
                memoryElement.AppendChild(frameElement);
                frameElement.SetAttribute("File", frame.FileName);
                frameElement.SetAttribute("Offset", frame.Offset.ToString());
            }
            XLifName    = ((DMObject)image).GetName() + ".xlif";
            img.Save(Path.Combine(Folder, XLifName));
        }
        /// <summary>
        /// Returns the element's XML with an empty MemoryBlockID and one Reference element per file
        /// under Element/Children. It returns null unless the RemoteStiching license key is
        /// present, directories are in use and raw export is on, and every caller then skips its
        /// file.
        /// </summary>
        private XmlDocument GenerateXLIFDoc(DMObject dmObject, string Folder, List<string> ReferenceList)
        {
            if (!MainLicenseChecker.HasLicenseKey("RemoteStiching"))
            {
                return null;
            }
            if (!UseDirectories)
            {
                return null;
            }
            if (!m_RAWImage)
            {
                return null;
            }
            // The XML comes from DataContainerClient for the object's ElementID; LoadXml throws if
            // that text is not well formed XML.
            string Common                       = DataContainerClient.Instance().SaveElementToXML(dmObject.ElementID, false);
            XmlDocument img                     = new XmlDocument();
            img.LoadXml(Common);
            XmlElement root                     = img.DocumentElement;
            XmlElement collectionElement        = root["Element"];
            XmlElement memoryElement            = collectionElement["Memory"];
            // MemoryBlockID is set empty; for images, the data is then described by the Frame
            // elements added afterwards.
            memoryElement.SetAttribute("MemoryBlockID", "");
            XmlElement childElement             = collectionElement["Children"];
            foreach(string fileName in ReferenceList)
            {
                XmlElement referenceElement     = img.CreateElement("Reference");
                childElement.AppendChild(referenceElement);
                referenceElement.SetAttribute("File", fileName);
            }
            return img;
        }
        /// <summary>
        /// Same document as for an image but with the given references and no frames, saved as the
        /// collection name plus .xlcf; XLifName stays empty when no document was built.
        /// </summary>
        protected override void GenerateXLIFCollectionFile(DMCollection Col, string Folder, List<string> ReferenceList, out string XLifName)
        {
            XLifName                            = "";
            XmlDocument img                     = GenerateXLIFDoc(Col, Folder, ReferenceList);
            if(img==null)
            {
                return;
            }
            XLifName                            = ((DMObject)Col).GetName() + ".xlcf";
            img.Save(Path.Combine(Folder, XLifName));
        }
        /// <summary>
        /// Same document with the given references, saved as the experiment name plus .xlef; no
        /// name is returned to the caller.
        /// </summary>
        protected override void GenerateXLIFExperimentFile(DMExperiment Exp, string Folder, List<string> ReferenceList)
        {
            XmlDocument img                     = GenerateXLIFDoc(Exp, Folder, ReferenceList);
            if (img == null)
            {
                return;
            }
            img.Save(Path.Combine(Folder, ((DMObject)Exp).GetName() + ".xlef"));
        }
    }
}
