// Stand-in for the Video for Windows (avifil32.dll) P/Invoke class that 018 ImageConversion's
// AviFile classes call; avifil32 does not exist outside Windows. Only the members they use are
// here, done on the managed stand-in streams of this project.
using System;
using ALRATO.IA;

namespace ImageConversion.AviFile
{
    /// <summary>
    /// The avifil32 functions and structures ImageConversion.AviFile uses.
    /// </summary>
    public class Avi
    {
        /// <summary>
        /// Compression options of a stream. The stand-in writes uncompressed frames only, so
        /// nothing is chosen here; the options are passed on from one stream to the next.
        /// </summary>
        public struct AVICOMPRESSOPTIONS
        {
            public UInt32 fccType;
            public UInt32 fccHandler;
            public UInt32 dwQuality;
        }

        /// <summary>
        /// Releases a stream handle handed out by FSVideoStream.StreamPointer; the stream is
        /// closed. Returns the remaining reference count, which is 0.
        /// </summary>
        public static int AVIStreamRelease(IntPtr aviStream)
        {
            return AviAPI.AVIStreamRelease(aviStream);
        }
    }
}
