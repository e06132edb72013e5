using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageConversion.AviFile
{
	/// <summary>
	/// Summary description for AviStream.
	/// </summary>
	public abstract class AviStream
	{
		// avi file to write to
		protected int aviFile;
		// pointer to avi stream
		protected IntPtr aviStream;
		// pointer to compressed stream
		protected IntPtr compressedStream;
		// determines whether to write compressed stream
		protected bool writeCompressed = false;
		/// <summary>
		/// Constructor
		/// </summary>
		protected AviStream()
		{}

		/// <summary>
		/// Exports stream to specified filename that is always an avi
		/// </summary>
		/// <param name="fileName"></param>
		public abstract void ExportStream(string fileName);

		/// <summary>
		/// Avi file to export stream to
		/// </summary>
		internal int FilePointer 
		{
			get {return aviFile;}
		}
		/// <summary>
		/// Pointer to avi stream
		/// </summary>
		internal virtual IntPtr StreamPointer 
		{
			// Virtual so a derived stream can hand out another pointer; Close releases whatever
			// this returns.
			get {return aviStream;}
		}
		/// <summary>
		/// Write compressed or uncompressed stream
		/// </summary>
		internal bool WriteCompressed 
		{
			get {return writeCompressed;}
		}

		/// <summary>
		/// Releases the stream pointers
		/// </summary>
		public virtual void Close()
		{
			// The compressed stream is released first and only when compressed writing is on; the
			// stream pointer is always released.
			if(writeCompressed)
			{
				Avi.AVIStreamRelease(compressedStream);
			}
			Avi.AVIStreamRelease(StreamPointer);
		}

	}
}
