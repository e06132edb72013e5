/*
 * Wraps a native movie exporter held by pointer and feeds it GDI bitmap handles. Each Bitmap
 * overload clones and flips the image, creates an HBITMAP with GetHbitmap, hands it to the
 * matching pointer overload, and then releases the handle with DeleteObject. The pointer overloads
 * act only when m_pQTExporter is set. The parameterless constructor always throws. Dispose(true)
 * runs ReleaseExporter, while the finalizer path runs FinalizeExporter.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
	public partial class CQuickTimeExportFilter : IDisposable
	{
		/// <summary>
		/// Null means there is no exporter: InitGraphicsWorld then yields E_FAIL and AppendFrame
		/// throws.
		/// </summary>
		private unsafe CQuickTimeExportFilterImpl* m_pQTExporter;

		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		private static extern bool DeleteObject(IntPtr hObject);

		#region  Constructors

		private unsafe CQuickTimeExportFilter()
		{
			m_pQTExporter = null;
			throw new Exception("CQuickTimeExportFilter::CQuickTimeExportFilter() should never be called!");
		}

		~CQuickTimeExportFilter()
		{
			Dispose(false);
		}

		private void FinalizeExporter()
		{
		}

		#endregion

		#region  Methods

		/// <summary>
		/// Returns a copy of the bitmap, flipped into the orientation the movie export expects.
		/// </summary>
		private Bitmap _GetQuickTimeCorrectedBitmap(Bitmap bitmap)
		{
			if (null == bitmap)
			{
				throw new Exception("bitmap is NULL");
			}

			Bitmap corrected = bitmap.Clone() as Bitmap;
			// A 180-degree rotation followed by a horizontal flip equals a top-to-bottom flip, so
			// rows come out in reverse order while columns keep their order.
			corrected.RotateFlip(RotateFlipType.Rotate180FlipX);
			return corrected;
		}

		public unsafe int InitGraphicsWorld(Bitmap bitmap)
		{
			int result = 0;
			Bitmap corrected = _GetQuickTimeCorrectedBitmap(bitmap);

			if (null != corrected)
			{
				IntPtr hBitmap = corrected.GetHbitmap();
				if (IntPtr.Zero != hBitmap)
				{
					result = InitGraphicsWorld((HBITMAP__*)hBitmap.ToPointer());
					// GetHbitmap creates a GDI object that the caller owns, so it is deleted once
					// the native call has returned.
					DeleteObject(hBitmap);
				}
			}
			corrected = null;
			return result;
		}

		public unsafe int InitGraphicsWorld(HBITMAP__* hBitmap)
		{
			int result = -2147467259; // E_FAIL
			if (m_pQTExporter != null)
			{
				result = Module1.InitGraphicsWorld(m_pQTExporter, hBitmap);
			}
			return result;
		}

		public unsafe void AppendFrame(Bitmap bitmap)
		{
			if (null == bitmap)
			{
				throw new Exception("bitmap is NULL");
			}

			Bitmap corrected = _GetQuickTimeCorrectedBitmap(bitmap);
			IntPtr hBitmap = corrected.GetHbitmap();
			if (IntPtr.Zero == hBitmap)
			{
				throw new Exception("bitmap is NULL");
			}

			AppendFrame((HBITMAP__*)hBitmap.ToPointer());
			DeleteObject(hBitmap);
			corrected.Dispose();
			corrected = null;
		}

		public unsafe void AppendFrame(HBITMAP__* hBitmap)
		{
			if (m_pQTExporter != null)
			{
				Module1.AppendFrame(m_pQTExporter, hBitmap);
			}
			else
			{
				throw new Exception("Uninitialized CQuickTimeExportFilterImpl");
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseExporter();
			}
			else
			{
				FinalizeExporter();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
