// Stand-in for the Video for Windows (avifil32.dll) P/Invoke layer that ALRATO.IA's AVI classes
// call; avifil32 does not exist outside Windows. Only the call the library makes is here.
using System;
using System.Runtime.InteropServices;

namespace ALRATO.IA
{
    /// <summary>
    /// The avifil32 functions the library calls, done in managed code on the stand-in streams.
    /// </summary>
    public class AviAPI
    {
        /// <summary>
        /// Releases a stream handle handed out by FSVideoStream.StreamPointer; the stream is
        /// closed. Returns the remaining reference count, which is 0.
        /// </summary>
        public static int AVIStreamRelease(IntPtr aviStream)
        {
            if (aviStream == IntPtr.Zero)
                return 0;
            GCHandle handle = GCHandle.FromIntPtr(aviStream);
            FSVideoStream stream = handle.Target as FSVideoStream;
            handle.Free();
            if (stream != null)
                stream.Release();
            return 0;
        }
    }
}
