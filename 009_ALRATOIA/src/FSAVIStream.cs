using System;

namespace ALRATO.IA
{
	/// <summary>
	/// The FSAVIStream (abstract base) class is the base class for all streams
	/// that can be used to create avi files.
	/// </summary>
	public abstract class FSAVIStream
	{
		/// <summary>
		/// Closes the opened avi stream.
		/// </summary>
		public virtual void CloseStream()
		{
			// closes the compressed stream (only, if the stream should be compressed)
			if (writeCompressed )
			{
				// The compressed stream exists only when writeCompressed is set, so it is released
				// only then; the uncompressed stream is always released.
				AviAPI.AVIStreamRelease(compressedStream);
			}

			// closes the uncompressed stream
			AviAPI.AVIStreamRelease(StreamPointer);
		}

		/// <summary>
		/// Exports this stream to a seperate avi-file
		/// </summary>
		/// <param name="fileName">filename of the new file</param>
		public abstract void ExportStream(string fileName);

		/// <summary>
		/// unmanaged file pointer
		/// </summary>
		internal int FilePointer
		{
			get
			{
				return aviFile;
			}
		}	

		/// <summary>
		/// unmanaged stream pointer
		/// </summary>
		internal virtual IntPtr StreamPointer
		{
			get
			{
				return aviStream;
			}
		}		

		/// <summary>
		/// determines if this stream should be compressed
		/// </summary>
		internal bool WriteCompressed
		{
			get
			{
				return writeCompressed;
			}
		}

		// determines if this stream should be compressed
		protected bool writeCompressed;

		// compressed vid stream
		protected IntPtr compressedStream;

		// uncompressed vid stream
		protected IntPtr aviStream;

		// reference to file
		protected int aviFile;
	}
}
