/*
 * Presents an image's pixel memory as a System.Drawing Bitmap without copying it. The constructor
 * obtains a MemoryAccess from the image and builds a 24bpp RGB Bitmap over that buffer when the
 * layout matches; otherwise Bitmap stays null. Dispose releases both the memory access and the
 * bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace TaldeVel
{
	unsafe public class DMBitmap : IDisposable
	{
		private Bitmap m_pBitmap;
		private MemoryAccess m_pMemoryAccess;

		private Bitmap CreateBitmap(MemoryAccess pMemoryAccess, DMImageDescription pImageDesc)
		{
			ulong uiYm, uiYModulo;
			IntPtr pPtr;

			ulong uiWidth = pImageDesc.GetDimDescription(ImageSelect.IMG_SEL_X).NumberOfElements;
			uiYm = pImageDesc.GetDimDescription(ImageSelect.IMG_SEL_Y).NumberOfElements;
			uiYModulo = pImageDesc.GetDimDescription(ImageSelect.IMG_SEL_Y).MemoryIncrement.BytesInc;

			// Only a layout matching Format24bppRgb is accepted: three 8-bit channels at byte
			// offsets 0, 1 and 2, and a row stride divisible by 4, as GDI+ requires. For example,
			// a row stride of 1920 bytes passes and 1922 does not.
			if (((uiYModulo & 3) == 0) &&
				(pImageDesc.NumberOfChannels == 3) &&
				(pImageDesc.GetChannelDescription(0).Resolution == 8) &&
				(pImageDesc.GetChannelDescription(0).MemoryOffset.BytesInc == 0) &&
				(pImageDesc.GetChannelDescription(1).Resolution == 8) &&
				(pImageDesc.GetChannelDescription(1).MemoryOffset.BytesInc == 1) &&
				(pImageDesc.GetChannelDescription(2).Resolution == 8) &&
				(pImageDesc.GetChannelDescription(2).MemoryOffset.BytesInc == 2))
			{
				// Image is RGB 24
				pPtr = (IntPtr)pMemoryAccess.GetMemoryPtr();
				// This Bitmap reads the buffer in place, so m_pMemoryAccess must stay alive while
				// the Bitmap is in use.
				return new Bitmap((int)uiWidth, (int)uiYm, (int)uiYModulo, PixelFormat.Format24bppRgb, pPtr);
			}

			return null;
		}

		public DMBitmap(IImage pImage)
		{
			if (pImage != null)
			{
				MemoryAccess pMemoryAccess = pImage.GetMemory(true);
				m_pMemoryAccess = pMemoryAccess;

				if (pMemoryAccess != null)
				{
					DMImageDescription pImageDesc;

					pImageDesc = pImage.GetImageDescription();

					m_pBitmap = CreateBitmap(m_pMemoryAccess, pImageDesc);
				}
			}
		}

		private void DisposeMCMethods()
		{
			// do the real dispose work here.
			try
			{
				this.FinalizeMCImplementation();
			}
			catch (DMException)
			{
				// ignored
			}
		}

		private void FinalizeMCImplementation()
		{
			// members are cleaned up here

			if (m_pMemoryAccess != null)
			{
				m_pMemoryAccess.Dispose();
			}

			if (m_pBitmap != null)
			{
				m_pBitmap.Dispose();
			}
		}

		public Bitmap Bitmap
		{
			get
			{
				return m_pBitmap;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (disposing == true)
			{
				DisposeMCMethods();
			}
			else  // not disposing - finalizing
			{
				FinalizeMCImplementation();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	};
}
