/*
 * Exports a single frame of an image as an uncompressed little-endian TIFF. WriteImage picks the
 * frame with FrameFilter and reads its first channel. It copies that channel's samples into a
 * packed row-by-row buffer and, for 8-bit data, builds a 256-entry palette from a LUT. It then
 * writes the header, one image directory, the optional colour map and the pixel strip, in that
 * order. The offsets written in the directory are computed before anything is written, so they
 * hold only while that order is kept. WriteEntry writes each single-valued directory entry.
 */
namespace ImageProcessing
{
    using System;
    using System.IO;
    using TaldeVel;
    using CommonDataStructures.LUTs;

    /// <summary>
    /// Writes one channel of an image as a baseline TIFF file with its raw samples: 8-bit data as
    /// a palette image coloured by the channel's LUT (gray without exportLUT), 9 to 16-bit data as
    /// 16-bit gray. The int argument names the frame of the dimensions past x and y.
    /// </summary>
    public class BrimetraTiffExporter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BrimetraTiffExporter()
        {
        }

        public static unsafe void WriteImage(string fileName, SubImage image, int frame, bool exportLUT)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }
            FrameFilter frames = new FrameFilter();
            frames.InputImage = image;
            IImage pFrame = frames.GetFrame(frame);
            DMImageDescription desc = pFrame.GetImageDescription();
            DMDimensionDescription xDim = desc.GetDimDescription(0);
            DMDimensionDescription yDim = desc.GetDimDescription(1);
            DMChannelDescription chan = desc.GetChannelDescription(0);
            int width = (int)xDim.NumberOfElements;
            int height = (int)yDim.NumberOfElements;
            // Resolutions up to 8 give one byte per sample and anything higher gives two, so
            // 12-bit samples are copied as their raw two bytes without rescaling.
            int bytes = chan.Resolution <= 8 ? 1 : 2;
            byte[] pixels = new byte[width * height * bytes];

            MemoryAccess access = pFrame.GetMemory(false);
            if (access == null)
            {
                throw new Exception("Error accessing image memory.");
            }
            // pBase points at the channel's first sample, and each pixel adds the x and y strides
            // to it. Padded rows or interleaved channels are therefore read correctly while the
            // output buffer stays packed.
            byte* pBase = (byte*)access.GetMemoryPtr() + (long)chan.MemoryOffset.BytesInc;
            int n = 0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte* p = pBase + (long)((ulong)x * xDim.MemoryIncrement.BytesInc + (ulong)y * yDim.MemoryIncrement.BytesInc);
                    for (int b = 0; b < bytes; b++)
                    {
                        pixels[n++] = p[b];
                    }
                }
            }
            // The samples now live in the managed buffer, so the image memory is released before
            // the file is written.
            access.Dispose();

            RGBColor[] palette = null;
            if (bytes == 1)
            {
                // Gray is used both when exportLUT is false and when the channel's LUT name
                // returns no LUT.
                LUT lut = exportLUT ? LUTRepository.Instance.GetLUT(chan.LUTName) : null;
                if (lut == null)
                {
                    lut = LUTRepository.Instance.GetLUT("Gray");
                }
                palette = lut.GetRGBArray(8);
            }

            using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
            {
                // The eight fixed tags are always written, and ColorMap is added as a ninth only
                // for palette images.
                int entries = palette != null ? 9 : 8;
                int ifdOffset = 8;
                // Each entry takes 12 bytes, plus a 2-byte count and a 4-byte next-directory
                // offset. With a palette that is 2 + 108 + 4 = 114 bytes, giving a colour map at
                // 122 and data at 122 + 1536 = 1658. Without a palette the data starts at 8 + 102
                // = 110.
                int ifdSize = 2 + entries * 12 + 4;
                int colorMapOffset = ifdOffset + ifdSize;
                int dataOffset = colorMapOffset + (palette != null ? 3 * 256 * 2 : 0);

                // Header: little endian, magic 42, first directory.
                w.Write((byte)'I');
                w.Write((byte)'I');
                w.Write((ushort)42);
                w.Write((uint)ifdOffset);

                w.Write((ushort)entries);
                // Entries are written in ascending tag order, as TIFF requires.
                WriteEntry(w, 256, 4, (uint)width);                  // ImageWidth
                WriteEntry(w, 257, 4, (uint)height);                 // ImageLength
                WriteEntry(w, 258, 3, (uint)(bytes * 8));            // BitsPerSample
                WriteEntry(w, 259, 3, 1);                            // Compression: none
                WriteEntry(w, 262, 3, palette != null ? 3u : 1u);    // Photometric: palette or black is zero
                WriteEntry(w, 273, 4, (uint)dataOffset);             // StripOffsets
                WriteEntry(w, 277, 3, 1);                            // SamplesPerPixel
                WriteEntry(w, 279, 4, (uint)pixels.Length);          // StripByteCounts
                if (palette != null)
                {
                    w.Write((ushort)320);                            // ColorMap
                    w.Write((ushort)3);
                    w.Write((uint)(3 * 256));
                    w.Write((uint)colorMapOffset);
                }
                // A next-directory offset of zero marks this as the only image in the file.
                w.Write((uint)0);

                if (palette != null)
                {
                    // Multiplying by 257 maps 0..255 onto the 16-bit range TIFF colour maps use,
                    // since 255 × 257 = 65535. All reds are written first, then all greens, then
                    // all blues.
                    for (int i = 0; i < 256; i++) w.Write((ushort)(palette[i].R * 257));
                    for (int i = 0; i < 256; i++) w.Write((ushort)(palette[i].G * 257));
                    for (int i = 0; i < 256; i++) w.Write((ushort)(palette[i].B * 257));
                }
                w.Write(pixels);
            }
        }

        /// <summary>
        /// Every entry has a count of one. A SHORT value (type 3) sits in the first two bytes of
        /// the 4-byte value field followed by zero padding, while a LONG (type 4) fills the whole
        /// field.
        /// </summary>
        private static void WriteEntry(BinaryWriter w, ushort tag, ushort type, uint value)
        {
            w.Write(tag);
            w.Write(type);
            w.Write((uint)1);
            if (type == 3)
            {
                w.Write((ushort)value);
                w.Write((ushort)0);
            }
            else
            {
                w.Write(value);
            }
        }
    }
}
