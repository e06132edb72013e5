using System;

namespace LifFileReader
{
    /// <summary>
    /// One block of a frame to load: FileOffset is the byte position in the element's memory
    /// block of the file, ImageOffset the byte position in the target image.
    /// </summary>
    public struct ChannelMemory
    {
        public UInt64 ImageOffset;
        public UInt64 FileOffset;
    }
}
