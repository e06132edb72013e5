// Stand-in for the Video for Windows (avifil32.dll) video stream wrapper that ALRATO.IA's AVI
// class uses: frames of an uncompressed AVI (RIFF) file, read and written in managed code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ALRATO.IA
{
    /// <summary>
    /// The video stream of an AVI file: uncompressed bottom-up DIB frames ('00db' chunks).
    /// </summary>
    public class FSVideoStream
    {
        private const int AVIF_HASINDEX = 0x10;
        private const int AVIIF_KEYFRAME = 0x10;

        private FileStream file;
        private int width;
        private int height;
        private int bitCount;
        private bool frameOpen;
        private IntPtr streamPointer = IntPtr.Zero;

        // reading: file offset and size of each frame
        private readonly List<long> frameOffsets = new List<long>();
        private readonly List<int> frameSizes = new List<int>();

        // writing: positions to patch when the file is finished
        private long riffSizePos, totalFramesPos, lengthPos, moviSizePos, moviStart;
        private bool finished;

        private FSVideoStream(FileStream file)
        {
            this.file = file;
        }

        /// <summary>
        /// Number of frames in the stream.
        /// </summary>
        public int CountFrames
        {
            get { return frameOffsets.Count; }
        }

        public int Width { get { return width; } }
        public int Height { get { return height; } }

        /// <summary>
        /// Handle of this stream for AviAPI.AVIStreamRelease.
        /// </summary>
        public IntPtr StreamPointer
        {
            get
            {
                // In this stub, the stream pointer is a GCHandle to this managed object, made on
                // first access and then reused. In Video for Windows, a stream is a PAVISTREAM COM
                // interface pointer, so this value cannot be passed to avifil32 itself.
                if (streamPointer == IntPtr.Zero)
                    streamPointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
                return streamPointer;
            }
        }

        /// <summary>
        /// Prepares reading single frames.
        /// </summary>
        public void GetFrameOpen()
        {
            // In this stub, GetFrameOpen only sets a flag and cannot fail. AVIStreamGetFrameOpen
            // in Video for Windows looks for a decompressor for the stream's format and returns
            // null when none fits.
            frameOpen = true;
        }

        /// <summary>
        /// Ends reading single frames.
        /// </summary>
        public void GetFrameClose()
        {
            frameOpen = false;
        }

        /// <summary>
        /// Saves frame position as an image file in the given format.
        /// </summary>
        public void ExportBitmap(int position, string dstFileName, ImageFormat imageFormat)
        {
            using (Bitmap bmp = GetBitmap(position))
            {
                bmp.Save(dstFileName, imageFormat);
            }
        }

        /// <summary>
        /// Decodes frame position into a 24bpp bitmap.
        /// </summary>
        public Bitmap GetBitmap(int position)
        {
            if (!frameOpen)
                throw new InvalidOperationException("GetFrameOpen was not called.");
            if (position < 0 || position >= frameOffsets.Count)
                throw new ArgumentOutOfRangeException("position");

            int bytesPerPixel = bitCount / 8;
            int srcStride = ((width * bitCount + 31) / 32) * 4;
            byte[] data = new byte[srcStride * height];
            file.Seek(frameOffsets[position], SeekOrigin.Begin);
            ReadFully(data, Math.Min(data.Length, frameSizes[position]));

            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[bd.Stride];
            for (int y = 0; y < height; y++)
            {
                int src = (height - 1 - y) * srcStride;   // DIB rows are stored bottom-up
                for (int x = 0; x < width; x++)
                {
                    row[x * 3] = data[src + x * bytesPerPixel];
                    row[x * 3 + 1] = data[src + x * bytesPerPixel + 1];
                    row[x * 3 + 2] = data[src + x * bytesPerPixel + 2];
                }
                Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, bd.Stride);
            }
            bmp.UnlockBits(bd);
            return bmp;
        }

        /// <summary>
        /// Appends one frame; it must have the size of the stream.
        /// </summary>
        public void AddFrame(Bitmap bmp)
        {
            if (finished)
                throw new InvalidOperationException("The AVI file is closed.");
            if (bmp.Width != width || bmp.Height != height)
                throw new ArgumentException("The frame size differs from the stream size.");

            int stride = ((width * 24 + 31) / 32) * 4;
            byte[] data = new byte[stride * height];
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(bd.Scan0 + y * bd.Stride, data, (height - 1 - y) * stride, width * 3);
            }
            bmp.UnlockBits(bd);

            file.Seek(0, SeekOrigin.End);
            WriteFourCC("00db");
            WriteInt(data.Length);
            frameOffsets.Add(file.Position);
            frameSizes.Add(data.Length);
            file.Write(data, 0, data.Length);
            if ((data.Length & 1) != 0)
                file.WriteByte(0);
        }

        #region writing
        internal static FSVideoStream Create(FileStream file, double frameRate, int width, int height)
        {
            FSVideoStream s = new FSVideoStream(file);
            s.width = width;
            s.height = height;
            s.bitCount = 24;
            int frameSize = ((width * 24 + 31) / 32) * 4 * height;
            int rate = (int)Math.Round(frameRate * 1000);
            if (rate <= 0) rate = 1000;

            s.WriteFourCC("RIFF");
            s.riffSizePos = file.Position;
            s.WriteInt(0);
            s.WriteFourCC("AVI ");

            s.WriteFourCC("LIST");
            s.WriteInt(4 + 8 + 56 + 8 + 4 + 8 + 56 + 8 + 40);
            s.WriteFourCC("hdrl");
            s.WriteFourCC("avih");
            s.WriteInt(56);
            s.WriteInt((int)Math.Round(1000000000.0 / rate));   // microseconds per frame
            s.WriteInt((int)Math.Min(int.MaxValue, (long)frameSize * rate / 1000));
            s.WriteInt(0);
            s.WriteInt(AVIF_HASINDEX);
            s.totalFramesPos = file.Position;
            s.WriteInt(0);                                        // total frames
            s.WriteInt(0);
            s.WriteInt(1);                                        // streams
            s.WriteInt(frameSize);
            s.WriteInt(width);
            s.WriteInt(height);
            s.WriteInt(0); s.WriteInt(0); s.WriteInt(0); s.WriteInt(0);

            s.WriteFourCC("LIST");
            s.WriteInt(4 + 8 + 56 + 8 + 40);
            s.WriteFourCC("strl");
            s.WriteFourCC("strh");
            s.WriteInt(56);
            s.WriteFourCC("vids");
            s.WriteFourCC("DIB ");
            s.WriteInt(0);                                        // flags
            s.WriteInt(0);                                        // priority, language
            s.WriteInt(0);                                        // initial frames
            s.WriteInt(1000);                                     // scale
            s.WriteInt(rate);                                     // rate: frames = rate / scale per second
            s.WriteInt(0);                                        // start
            s.lengthPos = file.Position;
            s.WriteInt(0);                                        // length in frames
            s.WriteInt(frameSize);
            s.WriteInt(-1);                                       // quality
            s.WriteInt(frameSize);                                // sample size
            s.WriteShort(0); s.WriteShort(0); s.WriteShort((short)width); s.WriteShort((short)height);

            s.WriteFourCC("strf");
            s.WriteInt(40);
            s.WriteInt(40);                                       // BITMAPINFOHEADER
            s.WriteInt(width);
            s.WriteInt(height);
            s.WriteShort(1);
            s.WriteShort(24);
            s.WriteInt(0);                                        // BI_RGB
            s.WriteInt(frameSize);
            s.WriteInt(0); s.WriteInt(0); s.WriteInt(0); s.WriteInt(0);

            s.WriteFourCC("LIST");
            s.moviSizePos = file.Position;
            s.WriteInt(0);
            s.moviStart = file.Position;
            s.WriteFourCC("movi");
            return s;
        }

        /// <summary>
        /// Writes the index and the sizes that depend on the frame count.
        /// </summary>
        internal void Finish()
        {
            if (finished)
                return;
            file.Seek(0, SeekOrigin.End);
            long moviEnd = file.Position;
            WriteFourCC("idx1");
            WriteInt(16 * frameOffsets.Count);
            for (int i = 0; i < frameOffsets.Count; i++)
            {
                WriteFourCC("00db");
                WriteInt(AVIIF_KEYFRAME);
                WriteInt((int)(frameOffsets[i] - 8 - moviStart));
                WriteInt(frameSizes[i]);
            }
            long end = file.Position;
            Patch(riffSizePos, (int)(end - 8));
            Patch(moviSizePos, (int)(moviEnd - moviStart));
            Patch(totalFramesPos, frameOffsets.Count);
            Patch(lengthPos, frameOffsets.Count);
            file.Flush();
            finished = true;
        }

        private void Patch(long pos, int value)
        {
            file.Seek(pos, SeekOrigin.Begin);
            WriteInt(value);
            file.Seek(0, SeekOrigin.End);
        }

        private void WriteFourCC(string id)
        {
            file.Write(Encoding.ASCII.GetBytes(id), 0, 4);
        }

        private void WriteInt(int v)
        {
            file.Write(BitConverter.GetBytes(v), 0, 4);
        }

        private void WriteShort(short v)
        {
            file.Write(BitConverter.GetBytes(v), 0, 2);
        }
        #endregion

        #region reading
        internal static FSVideoStream Read(FileStream file)
        {
            FSVideoStream s = new FSVideoStream(file);
            file.Seek(0, SeekOrigin.Begin);
            if (s.ReadFourCC() != "RIFF")
                throw new InvalidDataException("Not a RIFF file.");
            int riffSize = s.ReadInt();
            if (s.ReadFourCC() != "AVI ")
                throw new InvalidDataException("Not an AVI file.");
            s.ReadChunks(12, Math.Min(file.Length, 8L + (uint)riffSize));
            if (s.bitCount == 0)
                throw new InvalidDataException("The AVI file has no video stream.");
            return s;
        }

        private bool inVideoStream;
        private bool videoFound;
        private string frameId;

        private void ReadChunks(long start, long end)
        {
            long pos = start;
            while (pos + 8 <= end)
            {
                file.Seek(pos, SeekOrigin.Begin);
                string id = ReadFourCC();
                long size = (uint)ReadInt();
                long data = pos + 8;
                if (id == "LIST" || id == "RIFF")
                {
                    string type = ReadFourCC();
                    if (type == "strl")
                        inVideoStream = false;
                    ReadChunks(data + 4, Math.Min(end, data + size));
                }
                else if (id == "strh" && !videoFound)
                {
                    inVideoStream = ReadFourCC() == "vids";
                }
                else if (id == "strf" && inVideoStream && !videoFound)
                {
                    ReadInt();
                    width = ReadInt();
                    height = Math.Abs(ReadInt());
                    ReadShort();
                    bitCount = ReadShort();
                    int compression = ReadInt();
                    // This stub reads only uncompressed 24 and 32 bit DIB video, whatever codecs
                    // are installed. Video for Windows decodes compressed streams through
                    // installed codecs when frames are fetched.
                    if (compression != 0 || (bitCount != 24 && bitCount != 32))
                        throw new NotSupportedException("Only uncompressed 24 and 32 bit AVI video can be read.");
                    videoFound = true;
                }
                else if (videoFound && id.Length == 4 && (id.EndsWith("db") || id.EndsWith("dc")))
                {
                    if (frameId == null)
                        frameId = id;
                    if (id == frameId)
                    {
                        frameOffsets.Add(data);
                        frameSizes.Add((int)size);
                    }
                }
                pos = data + size + (size & 1);
            }
        }

        private void ReadFully(byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = file.Read(buffer, done, count - done);
                if (n <= 0)
                    throw new EndOfStreamException();
                done += n;
            }
        }

        private string ReadFourCC()
        {
            byte[] b = new byte[4];
            ReadFully(b, 4);
            return Encoding.ASCII.GetString(b);
        }

        private int ReadInt()
        {
            byte[] b = new byte[4];
            ReadFully(b, 4);
            return BitConverter.ToInt32(b, 0);
        }

        private short ReadShort()
        {
            byte[] b = new byte[2];
            ReadFully(b, 2);
            return BitConverter.ToInt16(b, 0);
        }
        #endregion

        /// <summary>
        /// Called by AviAPI.AVIStreamRelease: the handle is gone and no more frames are read.
        /// </summary>
        internal void Release()
        {
            streamPointer = IntPtr.Zero;
            frameOpen = false;
        }
    }
}
