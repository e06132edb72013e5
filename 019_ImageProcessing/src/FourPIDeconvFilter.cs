/*
 * Acts as the managed front end for the unmanaged filter behind C4PIDeconvFilterWrapper.
 * AddFilterPair and Reset cast the stored unmanaged pointer to that wrapper type and forward the
 * call, and Dispose(true) destroys the unmanaged filter.
 */
using System;
using System.Runtime.InteropServices;
using TaldeVel;
using LCSImagingWrapper;

namespace ImageProcessing
{
	public partial class FourPIDeconvFilter : ImageToImageFilter, IDisposable
	{
		unsafe
		public void AddFilterPair(int Offset, double Factor)
		{
			C4PIDeconvFilterWrapper* Filter = (C4PIDeconvFilterWrapper*)m_pUnmanagedFilter;
			Filter->AddFilterPair(Offset, Factor);
		}
		
		unsafe
		public void Reset()
		{
			C4PIDeconvFilterWrapper* Filter = (C4PIDeconvFilterWrapper*)m_pUnmanagedFilter;
			Filter->Reset();
		}
		
		public override void UpdateOutputData()
		{
			GenerateOutputData();
		}
		
		#region IDisposable Members
		
		/// <summary>
		/// When called with false, nothing is released.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				DestroyFilter();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		#endregion
	}
}
