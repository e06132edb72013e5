using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ImageProcessing
{
	/// <summary>
	/// Hands a file to the window of another program as if it were dropped there (WM_DROPFILES).
	/// The message is sent, not posted, so the receiver has taken the file when this returns.
	/// </summary>
	public class SendDropMessage
	{
		private const int WM_DROPFILES = 0x0233;
		private const uint GMEM_MOVEABLE = 0x0002;
		private const uint GMEM_ZEROINIT = 0x0040;

		[StructLayout(LayoutKind.Sequential)]
		private struct DROPFILES
		{
			public int pFiles;
			public int ptX;
			public int ptY;
			public int fNC;
			public int fWide;
		}

		[DllImport("kernel32.dll")]
		private static extern IntPtr GlobalAlloc(uint uFlags, UIntPtr dwBytes);

		[DllImport("kernel32.dll")]
		private static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("kernel32.dll")]
		private static extern bool GlobalUnlock(IntPtr hMem);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		public SendDropMessage()
		{
		}

		/// <summary>
		/// Sends the file name as a one-file drop list (wide characters, double null ended) to the
		/// window. The receiver frees the drop handle.
		/// </summary>
		public static void SendFileName(IntPtr hWnd, string fileName)
		{
			byte[] names = Encoding.Unicode.GetBytes(fileName + "\0\0");
			int headerSize = Marshal.SizeOf(typeof(DROPFILES));
			IntPtr hDrop = GlobalAlloc(GMEM_MOVEABLE | GMEM_ZEROINIT, new UIntPtr((uint)(headerSize + names.Length)));
			if (hDrop == IntPtr.Zero)
			{
				throw new OutOfMemoryException("SendDropMessage: no memory for the drop list");
			}
			IntPtr p = GlobalLock(hDrop);
			DROPFILES header = new DROPFILES();
			header.pFiles = headerSize;
			header.fWide = 1;
			Marshal.StructureToPtr(header, p, false);
			Marshal.Copy(names, 0, new IntPtr(p.ToInt64() + headerSize), names.Length);
			GlobalUnlock(hDrop);
			SendMessage(hWnd, WM_DROPFILES, hDrop, IntPtr.Zero);
		}
	}
}
