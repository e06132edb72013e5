// Stand-in for the native OpenGL topography view of the imaging wrapper (LCSImagingWrapper::Topo3DViewWrapper)
// that 019 ImageProcessing.Topo3Dview drives. It keeps the state the view is given (window, image
// plane, rotation, zoom, z stretch, client size) and renders no OpenGL: ReadPixels gives a grey
// top view of the height image it holds, scaled to the requested size, so snapshots of the view work.
using System;
using System.Runtime.InteropServices;

namespace LCSImagingWrapper
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Topo3DViewWrapper
	{
		public IntPtr m_Hwnd;
		public float m_RotX;
		public float m_RotY;
		public float m_RotZ;
		public float m_Zoom;
		public float m_StretchZ;
		public int m_ClientWidth;
		public int m_ClientHeight;
		/// <summary>
		/// Handle of the height plane (one byte per pixel, 0..255), see SetHeights.
		/// </summary>
		public IntPtr m_Heights;
		public int m_Width;
		public int m_Height;
	}

	public static unsafe class Topo3DView
	{
		public static Topo3DViewWrapper* Create()
		{
			Topo3DViewWrapper* p = (Topo3DViewWrapper*)Marshal.AllocHGlobal(sizeof(Topo3DViewWrapper));
			*p = new Topo3DViewWrapper();
			p->m_Zoom = 1f;
			p->m_StretchZ = 1f;
			return p;
		}

		public static void Destroy(Topo3DViewWrapper* p)
		{
			if (p == null)
				return;
			if (p->m_Heights != IntPtr.Zero)
				Marshal.FreeHGlobal(p->m_Heights);
			Marshal.FreeHGlobal((IntPtr)p);
		}

		/// <summary>
		/// Copies a height plane of width x height bytes.
		/// </summary>
		public static void SetHeights(Topo3DViewWrapper* p, byte[] heights, int width, int height)
		{
			if (p->m_Heights != IntPtr.Zero)
				Marshal.FreeHGlobal(p->m_Heights);
			p->m_Heights = Marshal.AllocHGlobal(Math.Max(1, width * height));
			Marshal.Copy(heights, 0, p->m_Heights, width * height);
			p->m_Width = width;
			p->m_Height = height;
		}

		/// <summary>
		/// Writes width x height pixels of 3 bytes each, row after row.
		/// </summary>
		public static void ReadPixels(Topo3DViewWrapper* p, int x, int y, int width, int height, void* dst)
		{
			byte* d = (byte*)dst;
			byte* h = (byte*)p->m_Heights;
			int cw = p->m_ClientWidth > 0 ? p->m_ClientWidth : width;
			int ch = p->m_ClientHeight > 0 ? p->m_ClientHeight : height;
			for (int row = 0; row < height; row++)
			{
				for (int col = 0; col < width; col++)
				{
					byte v = 0;
					if (h != null && p->m_Width > 0 && p->m_Height > 0)
					{
						int sx = (int)((long)(x + col) * p->m_Width / cw);
						int sy = (int)((long)(y + row) * p->m_Height / ch);
						if (sx >= 0 && sy >= 0 && sx < p->m_Width && sy < p->m_Height)
							v = h[sy * p->m_Width + sx];
					}
					*d++ = v;
					*d++ = v;
					*d++ = v;
				}
			}
		}
	}
}

/// <summary>
/// The native window handle type of the view's OnCreate.
/// </summary>
public struct HWND__
{
	public int unused;
}
