// Stand-in for the Video for Windows (avifil32.dll) AVI file wrapper that ALRATO.IA's AVI class
// uses. It reads and writes uncompressed 24/32-bit AVI (RIFF) files in managed code; there are
// no codecs, so a compressed stream is refused on reading and written uncompressed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace ALRATO.IA
{
    /// <summary>
    /// One AVI file, opened for reading (open = true) or created for writing (open = false).
    /// </summary>
    public class FSAVI
    {
        private readonly string fileName;
        private readonly bool readMode;
        private FileStream file;
        private FSVideoStream stream;

        public FSAVI(string fileName, bool open)
        {
            this.fileName = fileName;
            this.readMode = open;
            this.file = open
                ? new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)
                : new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
        }

        /// <summary>
        /// The first video stream of a file opened for reading.
        /// </summary>
        public FSVideoStream GetVideoStream()
        {
            if (!readMode)
                throw new InvalidOperationException("The AVI file " + fileName + " is open for writing.");
            if (stream == null)
                stream = FSVideoStream.Read(file);
            return stream;
        }

        /// <summary>
        /// Creates the video stream of a new file with the size of firstImage and writes it as the
        /// first frame.
        /// </summary>
        public FSVideoStream AddVideoStream(bool isCompressed, double frameRate, Bitmap firstImage)
        {
            if (readMode)
                throw new InvalidOperationException("The AVI file " + fileName + " is open for reading.");
            if (stream != null)
                throw new InvalidOperationException("The AVI file " + fileName + " already has a video stream.");
            stream = FSVideoStream.Create(file, frameRate, firstImage.Width, firstImage.Height);
            stream.AddFrame(firstImage);
            return stream;
        }

        /// <summary>
        /// Finishes a written file (index and sizes) and closes it.
        /// </summary>
        public void Close()
        {
            if (file == null)
                return;
            if (stream != null && !readMode)
                stream.Finish();
            file.Close();
            file = null;
        }

        /// <summary>
        /// Same as Close.
        /// </summary>
        public void AVIFileClose()
        {
            Close();
        }
    }
}
